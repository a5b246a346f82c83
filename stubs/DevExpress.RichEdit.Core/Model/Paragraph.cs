// Stand-in for the rich-edit engine's paragraphs: a range of a piece table's positions and runs with its
// paragraph formatting, style, tabs and numbering list.
using System.Collections.Generic;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.XtraRichEdit.Model {
	public class Paragraph {
		NumberingListIndex numberingListIndex = NumberingListIndex.ListIndexNotSetted;
		int listLevelIndex;
		public Paragraph(PieceTable pieceTable) {
			PieceTable = pieceTable;
			ParagraphProperties = new ParagraphProperties(pieceTable.DocumentModel);
			Tabs = new TabProperties();
			FirstRunIndex = LastRunIndex = RunIndex.DontCare;
		}
		public PieceTable PieceTable { get; private set; }
		public ParagraphIndex Index { get { return new ParagraphIndex(PieceTable.Paragraphs.IndexOf(this)); } }
		public DocumentLogPosition LogPosition { get; private set; }
		public int Length { get; private set; }
		/// <summary>The position of the paragraph's last character, its paragraph mark.</summary>
		public DocumentLogPosition EndLogPosition { get { return LogPosition + (Length - 1); } }
		public RunIndex FirstRunIndex { get; private set; }
		public RunIndex LastRunIndex { get; private set; }
		public ParagraphProperties ParagraphProperties { get; private set; }
		public int ParagraphStyleIndex { get; set; }
		public TabProperties Tabs { get; private set; }
		public NumberingListIndex NumberingListIndex { get { return numberingListIndex; } }
		public DocumentLogPosition GetLogPosition() { return LogPosition; }
		public void SetRelativeLogPosition(DocumentLogPosition position) { LogPosition = position; }
		public void SetLength(int length) { Length = length; }
		public void SetRelativeFirstRunIndex(RunIndex index) { FirstRunIndex = index; }
		/// <summary>
		/// This stub makes no check on the index and does the same as
		/// SetRelativeLastRunIndexWithoutCheck, unlike the library, whose checked method rejects an
		/// index before the paragraph's first run.
		/// </summary>
		public void SetRelativeLastRunIndex(RunIndex index) { LastRunIndex = index; }
		public void SetRelativeLastRunIndexWithoutCheck(RunIndex index) { LastRunIndex = index; }
		public void SetNumberingListIndex(NumberingListIndex index) { numberingListIndex = index; }
		public int GetListLevelIndex() { return listLevelIndex; }
		public void SetListLevelIndex(int index) { listLevelIndex = index; }
		public bool IsInList() { return numberingListIndex.ToInt() >= 0; }
		internal void CopyPropertiesFrom(Paragraph source) {
			ParagraphProperties.CopyFrom(source.ParagraphProperties);
			ParagraphStyleIndex = source.ParagraphStyleIndex;
			Tabs.SetTabs(source.Tabs.Info);
			numberingListIndex = source.numberingListIndex;
			listLevelIndex = source.listLevelIndex;
		}
	}
	public class ParagraphCollection : List<Paragraph>, IVectorReadOnly<Paragraph> {
		public Paragraph this[ParagraphIndex index] { get { return this[index.ToInt()]; } }
	}
	public class RunCollection : List<TextRunBase>, IVectorReadOnly<TextRunBase> {
		public TextRunBase this[RunIndex index] { get { return this[index.ToInt()]; } }
	}
	/// <summary>A position in a piece table as a run and an offset in it.</summary>
	public class DocumentModelPosition {
		public DocumentModelPosition(PieceTable pieceTable) {
			PieceTable = pieceTable;
		}
		public PieceTable PieceTable { get; private set; }
		public DocumentLogPosition LogPosition { get; set; }
		public RunIndex RunIndex { get; set; }
		public DocumentLogPosition RunStartLogPosition { get; set; }
		public int RunOffset { get { return LogPosition - RunStartLogPosition; } }
		public ParagraphIndex ParagraphIndex { get; set; }
	}
}
namespace DevExpress.XtraRichEdit.Utils {
	using DevExpress.XtraRichEdit.Model;
	public static class PositionConverter {
		/// <summary>
		/// The run that holds the position (at or past the end: the last run) and the offset in it.
		/// </summary>
		public static DocumentModelPosition ToDocumentModelPosition(PieceTable pieceTable, DocumentLogPosition logPosition) {
			DocumentModelPosition result = new DocumentModelPosition(pieceTable);
			int start = 0;
			int last = pieceTable.Runs.Count - 1;
			for(int i = 0; i <= last; i++) {
				TextRunBase run = pieceTable.Runs[i];
				if(logPosition.ToInt() < start + run.Length || i == last) {
					result.RunIndex = new RunIndex(i);
					result.RunStartLogPosition = new DocumentLogPosition(start);
					result.LogPosition = logPosition;
					result.ParagraphIndex = run.Paragraph.Index;
					return result;
				}
				start += run.Length;
			}
			result.RunIndex = RunIndex.DontCare;
			result.LogPosition = logPosition;
			return result;
		}
	}
}
