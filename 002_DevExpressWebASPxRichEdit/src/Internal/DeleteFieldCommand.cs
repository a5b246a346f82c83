/*
 * Removes the field that ends just before a client-supplied end position, once a check has
 * confirmed that position is editable.
 */
using System;
using DevExpress.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class DeleteFieldCommand : WebRichEditUpdateModelCommandBase {
		public DeleteFieldCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type {
			get {
				return CommandType.DeleteField;
			}
		}
		protected override bool CanModifyModel() {
			// Only a zero-length range at EndPos is checked, not the whole field span.
			return PieceTable.CanEditRange(new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONFieldProperty.EndPos)), 0);
		}
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			int endPos = JSONImportHelper.HtValue<int>(ServerParameters, JSONFieldProperty.EndPos);
			FieldCollection fields = PieceTable.Fields;
			// EndPos is exclusive, so the field's last character is one position earlier; for
			// example, EndPos 20 looks up position 19.
			DocumentLogPosition correctedPosition = new DocumentLogPosition(endPos - 1);
			var documentModelPosition = DevExpress.XtraRichEdit.Utils.PositionConverter.ToDocumentModelPosition(PieceTable, correctedPosition);
			RunIndex ri = documentModelPosition.RunIndex;
			FieldLastRunIndexComparable comparer = new FieldLastRunIndexComparable(ri);
			// A negative index means no field was matched for that run.
			int index = Algorithms.BinarySearchReverseOrder<Field>(fields, comparer);
			if (index < 0)
				throw new Exception("Field not found");
			PieceTable.RemoveField(fields[index]);
		}
	}
}
