// Stand-in for the rich-edit engine's field editing: adding a field over runs already in place, finding a field by
// its last run, removing a field.
using System;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Model {
	/// <summary>Orders fields by their last run against a run index (for Algorithms.BinarySearchReverseOrder).</summary>
	public class FieldLastRunIndexComparable : IComparable<Field> {
		readonly RunIndex runIndex;
		public FieldLastRunIndexComparable(RunIndex runIndex) {
			this.runIndex = runIndex;
		}
		public int CompareTo(Field field) {
			return runIndex.ToInt().CompareTo(field.LastRunIndex.ToInt());
		}
	}
	public partial class PieceTable {
		/// <summary>Adds the field to the fields, after the fields nested in it, and numbers them again.</summary>
		public void AddField(Field field) {
			int index = Fields.FindIndex(f => f.LastRunIndex > field.LastRunIndex);
			Fields.Insert(index < 0 ? Fields.Count : index, field);
			foreach(Field other in Fields)
				if(other != field && other.FirstRunIndex <= field.FirstRunIndex && field.LastRunIndex <= other.LastRunIndex && (field.Parent == null || other.FirstRunIndex > field.Parent.FirstRunIndex))
					field.Parent = other;
			RenumberFields();
		}
		/// <summary>Takes the field out (its code and result stay as text), with its hyperlink data.</summary>
		public void RemoveField(Field field) {
			HyperlinkInfos.Remove(field.Index);
			Fields.Remove(field);
			foreach(Field other in Fields)
				if(other.Parent == field)
					other.Parent = field.Parent;
			RenumberFields();
		}
		void RenumberFields() {
			HyperlinkInfoCollection infos = new HyperlinkInfoCollection();
			for(int i = 0; i < Fields.Count; i++) {
				if(HyperlinkInfos.IsHyperlink(Fields[i].Index))
					infos.Add(i, HyperlinkInfos[Fields[i].Index]);
			}
			for(int i = 0; i < Fields.Count; i++)
				Fields[i].Index = i;
			HyperlinkInfos = infos;
		}
	}
}
namespace DevExpress.XtraRichEdit.Model.History {
	/// <summary>Makes a field of the runs from the code start to the result end: code up to the separator, result after it.</summary>
	public class AddFieldHistoryItem : IDisposable {
		public AddFieldHistoryItem(PieceTable pieceTable) {
			PieceTable = pieceTable;
		}
		public PieceTable PieceTable { get; private set; }
		public RunIndex CodeStartRunIndex { get; set; }
		public RunIndex CodeEndRunIndex { get; set; }
		public RunIndex ResultEndRunIndex { get; set; }
		public void Execute() {
			Field field = new Field(PieceTable);
			field.Code.SetInterval(CodeStartRunIndex, CodeEndRunIndex);
			field.Result.SetInterval(CodeEndRunIndex + 1, ResultEndRunIndex);
			PieceTable.AddField(field);
		}
		public void Dispose() {
		}
	}
}
