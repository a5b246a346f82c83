// Stand-in for the rich-edit engine's tables: a table is rows of cells, each cell spanning a range of the piece
// table's paragraphs; a nested table hangs in a parent cell.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraRichEdit.Model {
	public delegate void TableCellProcessorDelegate(TableCell cell);
	public partial class Table {
		public Table(PieceTable pieceTable, TableCell parentCell, int rowCount, int cellCount) {
			PieceTable = pieceTable;
			ParentCell = parentCell;
			TableProperties = new TableProperties(pieceTable);
			Rows = new TableRowCollection();
			for(int i = 0; i < rowCount; i++) {
				TableRow row = new TableRow(this);
				for(int j = 0; j < cellCount; j++)
					row.Cells.AddCellCore(j, new TableCell(row));
				Rows.AddRowCore(i, row);
			}
		}
		public PieceTable PieceTable { get; private set; }
		public TableCell ParentCell { get; private set; }
		public TableProperties TableProperties { get; private set; }
		public TableRowCollection Rows { get; private set; }
		public int Index { get; set; }
		public int StyleIndex { get; set; }
		public int NestedLevel { get { return ParentCell == null ? 0 : ParentCell.Table.NestedLevel + 1; } }
		public WidthUnit PreferredWidth { get { return TableProperties.PreferredWidth; } }
		public TableLookTypes TableLook { get { return TableProperties.TableLook; } set { TableProperties.TableLook = value; } }
		public void SetTableStyleIndexCore(int styleIndex) {
			StyleIndex = styleIndex;
		}
		public void ForEachCell(TableCellProcessorDelegate processor) {
			foreach(TableRow row in Rows)
				foreach(TableCell cell in row.Cells)
					processor(cell);
		}
		/// <summary>
		/// The cell properties that set the masked value for this cell: the table style's conditional style for
		/// the cell's place (when the table's look applies it), else the style's own, up the parent styles; null
		/// when none sets it.
		/// </summary>
		public TableCellProperties GetTableCellProperties(TableCellPropertiesOptions.Mask mask, TableCell cell) {
			TableStyleCollection styles = PieceTable.DocumentModel.TableStyles;
			for(TableStyle style = StyleIndex >= 0 && StyleIndex < styles.Count ? styles[StyleIndex] : null; style != null; style = style.Parent) {
				foreach(ConditionalTableStyleFormattingTypes type in GetConditionalTypes(cell))
					if(style.ConditionalStyleProperties.ContainsStyle(type) && (style.ConditionalStyleProperties[type].TableCellProperties.UseValue & mask) != 0)
						return style.ConditionalStyleProperties[type].TableCellProperties;
				if((style.TableCellProperties.UseValue & mask) != 0)
					return style.TableCellProperties;
			}
			return null;
		}
		IEnumerable<ConditionalTableStyleFormattingTypes> GetConditionalTypes(TableCell cell) {
			int row = cell.RowIndex, column = cell.IndexInRow;
			bool firstRow = row == 0, lastRow = row == Rows.Count - 1, firstColumn = column == 0, lastColumn = column == cell.Row.Cells.Count - 1;
			if(firstRow && lastColumn) yield return ConditionalTableStyleFormattingTypes.TopRightCell;
			if(firstRow && firstColumn) yield return ConditionalTableStyleFormattingTypes.TopLeftCell;
			if(lastRow && lastColumn) yield return ConditionalTableStyleFormattingTypes.BottomRightCell;
			if(lastRow && firstColumn) yield return ConditionalTableStyleFormattingTypes.BottomLeftCell;
			if(firstRow && (TableLook & TableLookTypes.ApplyFirstRow) != 0) yield return ConditionalTableStyleFormattingTypes.FirstRow;
			if(lastRow && (TableLook & TableLookTypes.ApplyLastRow) != 0) yield return ConditionalTableStyleFormattingTypes.LastRow;
			if(firstColumn && (TableLook & TableLookTypes.ApplyFirstColumn) != 0) yield return ConditionalTableStyleFormattingTypes.FirstColumn;
			if(lastColumn && (TableLook & TableLookTypes.ApplyLastColumn) != 0) yield return ConditionalTableStyleFormattingTypes.LastColumn;
			if((TableLook & TableLookTypes.DoNotApplyColumnBanding) == 0) yield return column % 2 == 0 ? ConditionalTableStyleFormattingTypes.OddColumnBanding : ConditionalTableStyleFormattingTypes.EvenColumnBanding;
			if((TableLook & TableLookTypes.DoNotApplyRowBanding) == 0) yield return row % 2 == 0 ? ConditionalTableStyleFormattingTypes.OddRowBanding : ConditionalTableStyleFormattingTypes.EvenRowBanding;
			yield return ConditionalTableStyleFormattingTypes.WholeTable;
		}
	}
	public partial class TableRowCollection : List<TableRow> {
		public void AddRowCore(int index, TableRow row) {
			Insert(index, row);
		}
	}
	public class TableCellCollection : List<TableCell> {
		public void AddCellCore(int index, TableCell cell) {
			Insert(index, cell);
		}
		public void DeleteInternal(TableCell cell) {
			Remove(cell);
		}
	}
	public partial class TableRow {
		public TableRow(Table table) {
			Table = table;
			Properties = new TableRowProperties(table.PieceTable);
			TablePropertiesException = new TableProperties(table.PieceTable);
			Cells = new TableCellCollection();
		}
		public Table Table { get; private set; }
		public TableRowProperties Properties { get; private set; }
		public TableProperties TablePropertiesException { get; private set; }
		public TableCellCollection Cells { get; private set; }
		public int IndexInTable { get { return Table.Rows.IndexOf(this); } }
		public int GridBefore { get { return Properties.GridBefore; } }
		public int GridAfter { get { return Properties.GridAfter; } }
		public WidthUnit WidthBefore { get { return Properties.WidthBefore; } }
		public WidthUnit WidthAfter { get { return Properties.WidthAfter; } }
		public HeightUnit Height { get { return Properties.Height; } }
	}
	public class TableCell {
		public TableCell(TableRow row) {
			Row = row;
			Properties = new TableCellProperties(row.Table.PieceTable);
		}
		public TableRow Row { get; private set; }
		public Table Table { get { return Row.Table; } }
		public TableCellProperties Properties { get; private set; }
		public int StyleIndex { get; set; } = -1;
		public ParagraphIndex StartParagraphIndex { get; internal set; }
		public ParagraphIndex EndParagraphIndex { get; internal set; }
		public int IndexInRow { get { return Row.Cells.IndexOf(this); } }
		public int RowIndex { get { return Row.IndexInTable; } }
		public int ColumnSpan { get { return Properties.ColumnSpan; } }
		public WidthUnit PreferredWidth { get { return Properties.PreferredWidth; } }
		public MergingState VerticalMerging { get { return Properties.VerticalMerging; } set { Properties.VerticalMerging = value; } }
		public TableCell Next {
			get {
				int index = IndexInRow;
				return index + 1 < Row.Cells.Count ? Row.Cells[index + 1] : null;
			}
		}
		public BorderBase GetActualLeftCellBorder() { return GetActualBorder(b => b.LeftBorder, IndexInRow == 0 ? (System.Func<BordersBase, BorderBase>)(b => b.LeftBorder) : b => b.InsideVerticalBorder, TableCellPropertiesOptions.Mask.UseLeftBorder); }
		public BorderBase GetActualRightCellBorder() { return GetActualBorder(b => b.RightBorder, Next == null ? (System.Func<BordersBase, BorderBase>)(b => b.RightBorder) : b => b.InsideVerticalBorder, TableCellPropertiesOptions.Mask.UseRightBorder); }
		public BorderBase GetActualTopCellBorder() { return GetActualBorder(b => b.TopBorder, RowIndex == 0 ? (System.Func<BordersBase, BorderBase>)(b => b.TopBorder) : b => b.InsideHorizontalBorder, TableCellPropertiesOptions.Mask.UseTopBorder); }
		public BorderBase GetActualBottomCellBorder() { return GetActualBorder(b => b.BottomBorder, RowIndex == Table.Rows.Count - 1 ? (System.Func<BordersBase, BorderBase>)(b => b.BottomBorder) : b => b.InsideHorizontalBorder, TableCellPropertiesOptions.Mask.UseBottomBorder); }
		/// <summary>
		/// The cell's own border when set, else the table's border for that edge, else the table style's.
		/// </summary>
		BorderBase GetActualBorder(System.Func<BordersBase, BorderBase> cellSide, System.Func<BordersBase, BorderBase> tableSide, TableCellPropertiesOptions.Mask mask) {
			if((Properties.UseValue & mask) != 0)
				return cellSide(Properties.Borders);
			TablePropertiesOptions.Mask tableMask = (TablePropertiesOptions.Mask)System.Enum.Parse(typeof(TablePropertiesOptions.Mask), BorderName(tableSide));
			if((Table.TableProperties.UseValue & tableMask) != 0)
				return tableSide(Table.TableProperties.Borders);
			TableStyleCollection styles = Table.PieceTable.DocumentModel.TableStyles;
			for(TableStyle style = Table.StyleIndex >= 0 && Table.StyleIndex < styles.Count ? styles[Table.StyleIndex] : null; style != null; style = style.Parent)
				if((style.TableProperties.UseValue & tableMask) != 0)
					return tableSide(style.TableProperties.Borders);
			return tableSide(Table.TableProperties.Borders);
		}
		string BorderName(System.Func<BordersBase, BorderBase> side) {
			BordersBase borders = Table.TableProperties.Borders;
			BorderBase border = side(borders);
			if(border == borders.LeftBorder) return "UseLeftBorder";
			if(border == borders.RightBorder) return "UseRightBorder";
			if(border == borders.TopBorder) return "UseTopBorder";
			if(border == borders.BottomBorder) return "UseBottomBorder";
			return border == borders.InsideHorizontalBorder ? "UseInsideHorizontalBorder" : "UseInsideVerticalBorder";
		}
	}
	/// <summary>A piece table's tables in document order, a nested table after the table that holds it; a table's Index is its place.</summary>
	public class TableCollection : List<Table> {
		public new void Add(Table table) {
			ParagraphIndex first = table.StartParagraphIndex;
			int position = FindIndex(t => t.StartParagraphIndex > first || (t.StartParagraphIndex == first && t.NestedLevel > table.NestedLevel));
			Insert(position < 0 ? Count : position, table);
			for(int i = 0; i < Count; i++)
				this[i].Index = i;
		}
	}
	/// <summary>The cells of a piece table's tables, found by paragraph.</summary>
	public partial class TableCellsManager {
		readonly PieceTable pieceTable;
		public TableCellsManager(PieceTable pieceTable) {
			this.pieceTable = pieceTable;
		}
		public void InitializeTableCell(TableCell cell, ParagraphIndex startParagraphIndex, ParagraphIndex endParagraphIndex) {
			cell.StartParagraphIndex = startParagraphIndex;
			cell.EndParagraphIndex = endParagraphIndex;
		}
		/// <summary>The cell of the table at the nesting level that holds the paragraph, or null.</summary>
		public TableCell GetCellByNestingLevel(ParagraphIndex paragraphIndex, int nestingLevel) {
			foreach(Table table in pieceTable.Tables)
				if(table.NestedLevel == nestingLevel)
					foreach(TableRow row in table.Rows)
						foreach(TableCell cell in row.Cells)
							if(cell.StartParagraphIndex <= paragraphIndex && paragraphIndex <= cell.EndParagraphIndex)
								return cell;
			return null;
		}
		/// <summary>The innermost cell that holds the paragraph, or null.</summary>
		public TableCell GetCell(ParagraphIndex paragraphIndex) {
			TableCell result = null;
			for(int level = 0; ; level++) {
				TableCell cell = GetCellByNestingLevel(paragraphIndex, level);
				if(cell == null)
					return result;
				result = cell;
			}
		}
		public void RemoveTableCell(TableCell cell) {
			cell.StartParagraphIndex = cell.EndParagraphIndex = new ParagraphIndex(-1);
		}
		public void RemoveTable(Table table) {
			pieceTable.Tables.Remove(table);
			for(int i = 0; i < pieceTable.Tables.Count; i++)
				pieceTable.Tables[i].Index = i;
		}
	}
}
