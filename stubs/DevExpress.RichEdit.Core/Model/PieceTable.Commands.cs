// Stand-in for the rich-edit engine's piece table, the part its callback commands change: formatting of an interval,
// pictures and floating object anchors, deleting and overwriting text, editable ranges.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Office.Utils;
using System.Linq;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.XtraRichEdit.Model {
	/// <summary>What the editor's callback commands change through a piece table.</summary>
	public partial class PieceTable {
		/// <summary>
		/// True when the document is unprotected or a range permission holds the whole interval.
		/// </summary>
		public bool CanEditRange(DocumentLogPosition start, int length) {
			return CanEditRange(start, start + length);
		}
		public bool CanEditRange(DocumentLogPosition start, DocumentLogPosition end) {
			if(!DocumentModel.IsDocumentProtectionEnabled)
				return true;
			return RangePermissions.Any(permission => permission.Start <= start && end <= permission.End);
		}
		public List<Bookmark> GetBookmarks(bool includeHidden) {
			return new List<Bookmark>(Bookmarks);
		}
		public void DeleteBookmarkCore(int index) {
			Bookmarks.RemoveAt(index);
		}
		/// <summary>Applies the modifier to each run of the interval, splitting the runs at its ends.</summary>
		public void ApplyCharacterFormatting(DocumentLogPosition logPosition, int length, RunPropertyModifierBase modifier) {
			if(length <= 0)
				return;
			RunIndex first = SplitRunAt(logPosition);
			RunIndex last = SplitRunAt(logPosition + length);
			for(int i = first.ToInt(); i < last.ToInt(); i++)
				modifier.ModifyTextRun(Runs[i], new RunIndex(i));
		}
	}
}
namespace DevExpress.XtraRichEdit.Model {
	/// <summary>The runs that hold an interval's first and last character.</summary>
	public class RunInfo {
		public RunInfo(DocumentModelPosition start, DocumentModelPosition end) {
			Start = start;
			End = end;
		}
		public DocumentModelPosition Start { get; private set; }
		public DocumentModelPosition End { get; private set; }
	}
	/// <summary>The anchor run a floating object insertion made.</summary>
	public class FloatingObjectAnchorRunInfo {
		public FloatingObjectAnchorRunInfo(FloatingObjectAnchorRun run) {
			Run = run;
		}
		public FloatingObjectAnchorRun Run { get; private set; }
	}
	public partial class DocumentModel {
		/// <summary>True when the document is unprotected or the whole section may be edited.</summary>
		public bool CanEditSection(Section section) {
			if(!IsDocumentProtectionEnabled)
				return true;
			return MainPieceTable.CanEditRange(MainPieceTable.Paragraphs[section.FirstParagraphIndex].LogPosition, MainPieceTable.Paragraphs[section.LastParagraphIndex].EndLogPosition);
		}
	}
	public partial class PieceTable {
		public FloatingObjectAnchorRunInfo LastInsertedFloatingObjectAnchorRunInfo { get; private set; }
		public RunInfo FindRunInfo(DocumentLogPosition logPosition, int length) {
			return new RunInfo(PositionConverter.ToDocumentModelPosition(this, logPosition), PositionConverter.ToDocumentModelPosition(this, logPosition + Math.Max(length - 1, 0)));
		}
		public void ApplyCharacterStyle(DocumentLogPosition logPosition, int length, int styleIndex, bool resetCharacterProperties) {
			if(length <= 0)
				return;
			RunIndex first = SplitRunAt(logPosition);
			RunIndex last = SplitRunAt(logPosition + length);
			for(int i = first.ToInt(); i < last.ToInt(); i++)
				Runs[i].CharacterStyleIndex = styleIndex;
		}
		/// <summary>Inserts a picture of the size (in model units) at the position.</summary>
		public void InsertInlinePicture(DocumentLogPosition logPosition, OfficeImage image, Size size) {
			RunIndex index = SplitRunAt(logPosition);
			InlinePictureRun run = new InlinePictureRun(Runs[index].Paragraph, image);
			run.CharacterProperties.CopyFrom(Runs[index].CharacterProperties);
			Size original = image.SizeInTwips;
			run.UpdateScale(size.Width / (float)Math.Max(1, original.Width), size.Height / (float)Math.Max(1, original.Height));
			InsertRun(index, run, " ");
		}
		public void InsertFloatingObjectAnchor(DocumentLogPosition logPosition) {
			InsertFloatingObjectAnchor(logPosition, false);
		}
		/// <summary>Inserts the anchor run of a floating object at the position; LastInsertedFloatingObjectAnchorRunInfo holds it.</summary>
		public void InsertFloatingObjectAnchor(DocumentLogPosition logPosition, bool forceVisible) {
			RunIndex index = SplitRunAt(logPosition);
			FloatingObjectAnchorRun run = new FloatingObjectAnchorRun(Runs[index].Paragraph);
			run.CharacterProperties.CopyFrom(Runs[index].CharacterProperties);
			InsertRun(index, run, " ");
			LastInsertedFloatingObjectAnchorRunInfo = new FloatingObjectAnchorRunInfo(run);
		}
		/// <summary>
		/// Deletes the characters of the interval. A deleted paragraph mark joins its paragraph to the next one
		/// (which keeps its properties), a deleted section mark its section to the next; a field that loses one
		/// of its marks goes; bookmarks and editable ranges shrink. The last paragraph mark stays.
		/// </summary>
		public void DeleteContent(DocumentLogPosition logPosition, int length) {
			int start = logPosition.ToInt();
			int end = Math.Min(start + length, DocumentEndLogPosition.ToInt());
			if(end <= start)
				return;
			int first = SplitRunAt(logPosition).ToInt();
			int last = SplitRunAt(new DocumentLogPosition(end)).ToInt();
			int count = last - first;
			for(int i = last - 1; i >= first; i--)
				if(Runs[i] is ParagraphRun)
					JoinParagraphWithNext(Runs[i].Paragraph, Runs[i] is SectionRun);
			foreach(Field field in Fields.ToArray()) {
				if(InRange(field.Code.Start, first, last) || InRange(field.Code.End, first, last) || InRange(field.Result.End, first, last))
					RemoveField(field);
			}
			foreach(Field field in Fields) {
				field.Code.SetInterval(ShiftRun(field.Code.Start, first, last), ShiftRun(field.Code.End, first, last));
				field.Result.SetInterval(ShiftRun(field.Result.Start, first, last), ShiftRun(field.Result.End, first, last));
			}
			Runs.RemoveRange(first, count);
			foreach(BookmarkBase range in Bookmarks.Cast<BookmarkBase>().Concat(RangePermissions)) {
				range.Start = new DocumentLogPosition(ShiftPosition(range.Start.ToInt(), start, end));
				range.End = new DocumentLogPosition(ShiftPosition(range.End.ToInt(), start, end));
			}
			UpdatePositions();
		}
		static bool InRange(RunIndex index, int first, int last) {
			return index.ToInt() >= first && index.ToInt() < last;
		}
		static RunIndex ShiftRun(RunIndex index, int first, int last) {
			int value = index.ToInt();
			return new RunIndex(value >= last ? value - (last - first) : Math.Min(value, first));
		}
		static int ShiftPosition(int position, int start, int end) {
			return position <= start ? position : position >= end ? position - (end - start) : start;
		}
		void JoinParagraphWithNext(Paragraph paragraph, bool sectionMark) {
			int index = paragraph.Index.ToInt();
			Paragraph next = Paragraphs[index + 1];
			foreach(TextRunBase run in Runs)
				if(run.Paragraph == paragraph)
					run.Paragraph = next;
			if(paragraph.IsInList())
				DocumentModel.NumberingLists[paragraph.NumberingListIndex].OnParagraphRemoved();
			Paragraphs.RemoveAt(index);
			if(IsMain) {
				int sectionIndex = DocumentModel.Sections.FindIndex(section => section.LastParagraphIndex.ToInt() == index);
				if(sectionMark && sectionIndex >= 0 && sectionIndex < DocumentModel.Sections.Count - 1) {
					DocumentModel.Sections[sectionIndex + 1].FirstParagraphIndex = DocumentModel.Sections[sectionIndex].FirstParagraphIndex;
					DocumentModel.Sections.RemoveAt(sectionIndex);
				}
				foreach(Section section in DocumentModel.Sections) {
					if(section.FirstParagraphIndex.ToInt() > index) section.FirstParagraphIndex += -1;
					if(section.LastParagraphIndex.ToInt() >= index) section.LastParagraphIndex += -1;
				}
			}
			foreach(Table table in Tables)
				table.ForEachCell(cell => {
					if(cell.StartParagraphIndex.ToInt() > index) cell.StartParagraphIndex += -1;
					if(cell.EndParagraphIndex.ToInt() >= index) cell.EndParagraphIndex += -1;
				});
		}
	}
}
namespace DevExpress.XtraRichEdit.Model {
	public partial class PieceTable {
		/// <summary>The characters of the interval (marks of paragraphs and fields included).</summary>
		public string GetText(DocumentLogPosition logPosition, int length) {
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			DocumentLogPosition runStart = DocumentStartLogPosition;
			foreach(TextRunBase run in Runs) {
				int from = Math.Max(logPosition - runStart, 0);
				int to = Math.Min(logPosition + length - runStart, run.Length);
				if(from < to)
					result.Append(TextBuffer.ToString(run.StartIndex + from, to - from));
				runStart += run.Length;
			}
			return result.ToString();
		}
		/// <summary>Overwrites the characters from the position with the text (a change of case keeps the runs).</summary>
		public void ReplaceText(DocumentLogPosition logPosition, string text) {
			DocumentLogPosition runStart = DocumentStartLogPosition;
			foreach(TextRunBase run in Runs) {
				if(run is TextRun)
					for(int i = 0; i < run.Length; i++) {
						int offset = runStart + i - logPosition;
						if(offset >= 0 && offset < text.Length)
							TextBuffer[run.StartIndex + i] = text[offset];
					}
				runStart += run.Length;
			}
		}
	}
	public partial class InlinePictureRun {
		public void SetImage(DevExpress.Office.Utils.OfficeImage image) {
			Image = image;
		}
	}
}
