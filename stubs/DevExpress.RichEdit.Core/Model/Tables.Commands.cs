// Stand-in for the rich-edit engine's tables, the part the table commands use: the paragraphs a table spans, a row's
// neighbours, rows added and removed, the cell that holds a paragraph.
namespace DevExpress.XtraRichEdit.Model {
	/// <summary>What the editor's table commands use: the paragraphs a table spans, a row's neighbours.</summary>
	public partial class Table {
		public TableRow FirstRow { get { return Rows[0]; } }
		public TableRow LastRow { get { return Rows[Rows.Count - 1]; } }
		public ParagraphIndex StartParagraphIndex { get { return FirstRow.FirstCell.StartParagraphIndex; } }
		public ParagraphIndex EndParagraphIndex { get { return LastRow.LastCell.EndParagraphIndex; } }
	}
	public partial class TableRow {
		/// <summary>A row of the table with that many empty cells.</summary>
		public TableRow(Table table, int cellCount) : this(table) {
			for(int i = 0; i < cellCount; i++)
				Cells.AddCellCore(i, new TableCell(this));
		}
		public TableCell FirstCell { get { return Cells[0]; } }
		public TableCell LastCell { get { return Cells[Cells.Count - 1]; } }
		public TableRow Next {
			get {
				int index = IndexInTable + 1;
				return index < Table.Rows.Count ? Table.Rows[index] : null;
			}
		}
	}
	public partial class TableRowCollection {
		public void AddInternal(TableRow row) {
			Add(row);
		}
		public void RemoveInternal(TableRow row) {
			Remove(row);
		}
	}
	public partial class TableCellsManager {
		public TableCell GetCell(Paragraph paragraph) {
			return GetCell(paragraph.Index);
		}
	}
}
