// Stand-in for the rich-edit engine's piece table: one text (the main document, a header, a footer or a text
// box) as a text buffer, runs and paragraphs, with its bookmarks, fields, tables and editable ranges. The editing
// members keep the runs, paragraphs, sections, table cells, bookmarks and fields in step.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.XtraRichEdit.Model {
	/// <summary>What a piece table is the text of.</summary>
	public abstract class ContentTypeBase {
		public PieceTable PieceTable { get; protected set; }
		public virtual bool IsMain { get { return false; } }
		public virtual bool IsHeader { get { return false; } }
		public virtual bool IsFooter { get { return false; } }
		public virtual bool IsTextBox { get { return false; } }
	}
	public class MainContentType : ContentTypeBase {
		public MainContentType(DocumentModel documentModel) {
			PieceTable = new PieceTable(documentModel, this);
		}
		public override bool IsMain { get { return true; } }
	}
	public class TextBoxContentType : ContentTypeBase {
		public TextBoxContentType(DocumentModel documentModel) {
			PieceTable = new PieceTable(documentModel, this);
		}
		/// <summary>Makes an existing piece table the text of this text box.</summary>
		public TextBoxContentType(PieceTable pieceTable) {
			PieceTable = pieceTable;
			pieceTable.ContentType = this;
		}
		public override bool IsTextBox { get { return true; } }
	}
	/// <summary>A named or owned range of a piece table's positions, the end excluded.</summary>
	public abstract class BookmarkBase {
		protected BookmarkBase(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) {
			PieceTable = pieceTable;
			Start = start;
			End = end;
		}
		public PieceTable PieceTable { get; private set; }
		public DocumentLogPosition Start { get; internal set; }
		public DocumentLogPosition End { get; internal set; }
		public int Length { get { return End - Start; } }
	}
	public class Bookmark : BookmarkBase {
		public Bookmark(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) : base(pieceTable, start, end) { }
		public string Name { get; set; }
	}
	/// <summary>A range that a user or group may edit in a protected document.</summary>
	public class RangePermission : BookmarkBase {
		public RangePermission(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) : base(pieceTable, start, end) { }
		public string UserName { get; set; }
		public string Group { get; set; }
	}
	/// <summary>The runs of a field's code or result, first and last included.</summary>
	public class RunInterval {
		public RunIndex Start { get; private set; }
		public RunIndex End { get; private set; }
		public void SetInterval(RunIndex start, RunIndex end) {
			Start = start;
			End = end;
		}
	}
	public class Field {
		public Field(PieceTable pieceTable) {
			PieceTable = pieceTable;
			Code = new RunInterval();
			Result = new RunInterval();
		}
		public PieceTable PieceTable { get; private set; }
		public RunInterval Code { get; private set; }
		public RunInterval Result { get; private set; }
		public int Index { get; set; }
		public Field Parent { get; set; }
		public RunIndex FirstRunIndex { get { return Code.Start; } }
		public RunIndex LastRunIndex { get { return Result.End; } }
	}
	/// <summary>A piece table's fields, a field after the fields nested in it.</summary>
	public class FieldCollection : List<Field> {
	}
	public class HyperlinkInfo {
		public string NavigateUri { get; set; }
		public string Target { get; set; }
		public string Anchor { get; set; }
		public string ToolTip { get; set; }
		public bool Visited { get; set; }
	}
	/// <summary>The hyperlink data of the fields that are hyperlinks, by field index.</summary>
	public class HyperlinkInfoCollection {
		readonly Dictionary<int, HyperlinkInfo> infos = new Dictionary<int, HyperlinkInfo>();
		public bool IsHyperlink(int fieldIndex) { return infos.ContainsKey(fieldIndex); }
		public HyperlinkInfo this[int fieldIndex] { get { return infos[fieldIndex]; } set { infos[fieldIndex] = value; } }
		public void Add(int fieldIndex, HyperlinkInfo info) { infos.Add(fieldIndex, info); }
		public void Remove(int fieldIndex) { infos.Remove(fieldIndex); }
	}
	public partial class PieceTable {
		public PieceTable(DocumentModel documentModel, ContentTypeBase contentType) {
			DocumentModel = documentModel;
			ContentType = contentType;
			Id = documentModel.NextPieceTableId();
			TextBuffer = new StringBuilder();
			Runs = new RunCollection();
			Paragraphs = new ParagraphCollection();
			Bookmarks = new List<Bookmark>();
			RangePermissions = new List<RangePermission>();
			Fields = new FieldCollection();
			Tables = new TableCollection();
			HyperlinkInfos = new HyperlinkInfoCollection();
			TableCellsManager = new TableCellsManager(this);
			Paragraph paragraph = new Paragraph(this);
			Paragraphs.Add(paragraph);
			AddRun(0, new ParagraphRun(paragraph));
			UpdatePositions();
		}
		public DocumentModel DocumentModel { get; private set; }
		public ContentTypeBase ContentType { get; internal set; }
		public int Id { get; private set; }
		public bool IsMain { get { return ContentType.IsMain; } }
		public StringBuilder TextBuffer { get; private set; }
		public RunCollection Runs { get; private set; }
		public ParagraphCollection Paragraphs { get; private set; }
		public List<Bookmark> Bookmarks { get; private set; }
		public List<RangePermission> RangePermissions { get; private set; }
		public FieldCollection Fields { get; private set; }
		public TableCollection Tables { get; private set; }
		public HyperlinkInfoCollection HyperlinkInfos { get; private set; }
		public TableCellsManager TableCellsManager { get; private set; }
		public DocumentLogPosition DocumentStartLogPosition { get { return new DocumentLogPosition(0); } }
		/// <summary>The position of the last paragraph mark.</summary>
		public DocumentLogPosition DocumentEndLogPosition { get { return new DocumentLogPosition(Runs.Sum(run => run.Length) - 1); } }
		public DocumentLogPosition GetRunLogPosition(RunIndex runIndex) {
			int result = 0;
			for(int i = 0; i < runIndex.ToInt(); i++)
				result += Runs[i].Length;
			return new DocumentLogPosition(result);
		}
		public ParagraphIndex FindParagraphIndex(DocumentLogPosition logPosition) {
			int index = Paragraphs.FindIndex(p => p.LogPosition <= logPosition && logPosition <= p.EndLogPosition);
			return new ParagraphIndex(index >= 0 ? index : Paragraphs.Count - 1);
		}
		#region Fields
		/// <summary>
		/// The index of the innermost field that holds the new field's runs, else the bitwise complement of the
		/// index where it goes (after the fields that end before it).
		/// </summary>
		public int GetInsertIndex(Field field) {
			for(int i = 0; i < Fields.Count; i++)
				if(Fields[i].FirstRunIndex <= field.FirstRunIndex && field.LastRunIndex <= Fields[i].LastRunIndex)
					return i;
			int index = Fields.FindIndex(f => f.LastRunIndex > field.LastRunIndex);
			return ~(index < 0 ? Fields.Count : index);
		}
		/// <summary>The indexes of the fields whose runs lie inside the field's.</summary>
		public int[] GetChildFieldIndexes(Field field) {
			List<int> result = new List<int>();
			for(int i = 0; i < Fields.Count; i++)
				if(Fields[i] != field && field.FirstRunIndex < Fields[i].FirstRunIndex && Fields[i].LastRunIndex < field.LastRunIndex)
					result.Add(i);
			return result.ToArray();
		}
		#endregion
		#region Editing
		/// <summary>Inserts text with the formatting of the run at the position.</summary>
		public void InsertText(DocumentLogPosition logPosition, string text) {
			InsertText(logPosition, text, paragraph => new TextRun(paragraph));
		}
		/// <summary>Inserts text as the run that createRun makes (a field mark, say), with the formatting of the run at the position.</summary>
		public void InsertText(DocumentLogPosition logPosition, string text, System.Func<Paragraph, TextRunBase> createRun) {
			if(string.IsNullOrEmpty(text))
				return;
			RunIndex index = SplitRunAt(logPosition);
			TextRunBase next = Runs[index];
			TextRunBase run = createRun(next.Paragraph);
			run.CharacterProperties.CopyFrom(next.CharacterProperties);
			run.CharacterStyleIndex = next.CharacterStyleIndex;
			InsertRun(index, run, text);
		}
		/// <summary>Ends a paragraph at the position: the text before it becomes a new paragraph with the same properties.</summary>
		public Paragraph InsertParagraph(DocumentLogPosition logPosition) {
			return InsertParagraphCore(logPosition, paragraph => new ParagraphRun(paragraph));
		}
		internal Paragraph InsertParagraphCore(DocumentLogPosition logPosition, System.Func<Paragraph, ParagraphRun> createRun) {
			RunIndex index = SplitRunAt(logPosition);
			Paragraph paragraph = Runs[index].Paragraph;
			int paragraphIndex = paragraph.Index.ToInt();
			Paragraph inserted = new Paragraph(this);
			inserted.CopyPropertiesFrom(paragraph);
			Paragraphs.Insert(paragraphIndex, inserted);
			foreach(TextRunBase run in Runs)
				if(run.Paragraph == paragraph && run.GetRunIndex() < index)
					run.Paragraph = inserted;
			ParagraphRun mark = createRun(inserted);
			mark.CharacterProperties.CopyFrom(Runs[index].CharacterProperties);
			InsertRun(index, mark, mark.MarkCharacter.ToString());
			ShiftParagraphIndexes(paragraphIndex);
			return inserted;
		}
		public void CreateBookmarkCore(DocumentLogPosition start, int length, string name) {
			Bookmark bookmark = new Bookmark(this, start, start + length);
			bookmark.Name = name;
			Bookmarks.Add(bookmark);
		}
		/// <summary>
		/// Inserts a table of empty cells, one paragraph each, before the paragraph at the position; inside a
		/// cell the table is nested in it. A new table applies the first row and first column, and no column banding.
		/// </summary>
		public Table InsertTable(DocumentLogPosition logPosition, int rowCount, int cellCount) {
			ParagraphIndex first = FindParagraphIndex(logPosition);
			TableCell parentCell = TableCellsManager.GetCell(first);
			logPosition = Paragraphs[first].LogPosition;
			for(int i = 0; i < rowCount * cellCount; i++)
				InsertParagraph(logPosition);
			Table table = new Table(this, parentCell, rowCount, cellCount);
			table.TableLook = TableLookTypes.ApplyFirstRow | TableLookTypes.ApplyFirstColumn | TableLookTypes.DoNotApplyColumnBanding;
			int k = first.ToInt();
			foreach(TableRow row in table.Rows)
				foreach(TableCell cell in row.Cells) {
					TableCellsManager.InitializeTableCell(cell, new ParagraphIndex(k), new ParagraphIndex(k));
					k++;
				}
			Tables.Add(table);
			return table;
		}
		public void ChangeCellStartParagraphIndex(TableCell cell, ParagraphIndex index) { cell.StartParagraphIndex = index; }
		public void ChangeCellEndParagraphIndex(TableCell cell, ParagraphIndex index) { cell.EndParagraphIndex = index; }
		public void AddNumberingListToParagraph(Paragraph paragraph, NumberingListIndex numberingListIndex, int listLevelIndex) {
			paragraph.SetNumberingListIndex(numberingListIndex);
			paragraph.SetListLevelIndex(listLevelIndex);
			DocumentModel.NumberingLists[numberingListIndex].OnParagraphAdded();
		}
		public void RemoveNumberingFromParagraph(Paragraph paragraph) {
			if(paragraph.IsInList())
				DocumentModel.NumberingLists[paragraph.NumberingListIndex].OnParagraphRemoved();
			paragraph.SetNumberingListIndex(NumberingListIndex.NoNumberingList);
			paragraph.SetListLevelIndex(0);
		}
		/// <summary>The index of a run that starts at the position, splitting the run that holds it.</summary>
		RunIndex SplitRunAt(DocumentLogPosition logPosition) {
			DocumentModelPosition position = PositionConverter.ToDocumentModelPosition(this, logPosition);
			if(position.RunOffset <= 0)
				return position.RunIndex;
			TextRunBase run = Runs[position.RunIndex];
			TextRun tail = new TextRun(run.Paragraph);
			tail.StartIndex = run.StartIndex + position.RunOffset;
			tail.Length = run.Length - position.RunOffset;
			tail.CharacterProperties.CopyFrom(run.CharacterProperties);
			tail.CharacterStyleIndex = run.CharacterStyleIndex;
			run.Length = position.RunOffset;
			Runs.Insert(position.RunIndex.ToInt() + 1, tail);
			foreach(Field field in Fields)
				ShiftFieldRuns(field, position.RunIndex.ToInt() + 1, field.Code.End == position.RunIndex || field.Result.End == position.RunIndex);
			return position.RunIndex + 1;
		}
		void InsertRun(RunIndex index, TextRunBase run, string text) {
			DocumentLogPosition logPosition = GetRunLogPosition(index);
			AddRun(index.ToInt(), run);
			run.StartIndex = TextBuffer.Length;
			run.Length = text.Length;
			TextBuffer.Append(text);
			foreach(Field field in Fields)
				ShiftFieldRuns(field, index.ToInt(), false);
			foreach(BookmarkBase range in Bookmarks.Cast<BookmarkBase>().Concat(RangePermissions)) {
				if(range.Start >= logPosition) range.Start += text.Length;
				if(range.End > logPosition) range.End += text.Length;
			}
			UpdatePositions();
		}
		void AddRun(int index, TextRunBase run) {
			Runs.Insert(index, run);
			run.StartIndex = TextBuffer.Length;
			TextBuffer.Append(run.MarkCharacter);
		}
		/// <summary>A run added at the index moves the field's later runs; a split run's tail stays inside an interval that ended on it.</summary>
		static void ShiftFieldRuns(Field field, int index, bool grows) {
			RunIndex codeStart = field.Code.Start.ToInt() >= index ? field.Code.Start + 1 : field.Code.Start;
			RunIndex codeEnd = field.Code.End.ToInt() >= index || (grows && field.Code.End.ToInt() == index - 1) ? field.Code.End + 1 : field.Code.End;
			RunIndex resultStart = field.Result.Start.ToInt() >= index ? field.Result.Start + 1 : field.Result.Start;
			RunIndex resultEnd = field.Result.End.ToInt() >= index || (grows && field.Result.End.ToInt() == index - 1) ? field.Result.End + 1 : field.Result.End;
			field.Code.SetInterval(codeStart, codeEnd);
			field.Result.SetInterval(resultStart, resultEnd);
		}
		/// <summary>A paragraph was inserted at the index: the sections and cells after it move, the ones holding it grow.</summary>
		void ShiftParagraphIndexes(int index) {
			if(IsMain)
				foreach(Section section in DocumentModel.Sections) {
					if(section.FirstParagraphIndex.ToInt() > index) section.FirstParagraphIndex += 1;
					if(section.LastParagraphIndex.ToInt() >= index) section.LastParagraphIndex += 1;
				}
			foreach(Table table in Tables)
				table.ForEachCell(cell => {
					if(cell.StartParagraphIndex.ToInt() > index) cell.StartParagraphIndex += 1;
					if(cell.EndParagraphIndex.ToInt() >= index) cell.EndParagraphIndex += 1;
				});
		}
		/// <summary>Sets each paragraph's position, length and runs from the runs.</summary>
		internal void UpdatePositions() {
			int position = 0;
			foreach(Paragraph paragraph in Paragraphs) {
				paragraph.SetRelativeLogPosition(new DocumentLogPosition(position));
				paragraph.SetRelativeFirstRunIndex(RunIndex.DontCare);
				paragraph.SetLength(0);
			}
			for(int i = 0; i < Runs.Count; i++) {
				TextRunBase run = Runs[i];
				Paragraph paragraph = run.Paragraph;
				if(paragraph.FirstRunIndex == RunIndex.DontCare) {
					paragraph.SetRelativeFirstRunIndex(new RunIndex(i));
					paragraph.SetRelativeLogPosition(new DocumentLogPosition(position));
				}
				paragraph.SetRelativeLastRunIndex(new RunIndex(i));
				paragraph.SetLength(paragraph.Length + run.Length);
				position += run.Length;
			}
		}
		#endregion
	}
}
