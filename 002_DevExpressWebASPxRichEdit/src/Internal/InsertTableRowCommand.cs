/*
 * Handles a client request to insert a new row at a given index of an existing table. The table
 * comes from TablePosition. Rows holds the row index, a list of cell descriptions and the row
 * formatting. When the row goes before an existing row, that row's first cell is moved to a new
 * start paragraph first. The new row is then added, and its cells are created and formatted in
 * list order. Row formatting is applied last.
 */
using System.Collections;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Web.ASPxRichEdit.Export;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class InsertTableRowCommand : WebRichEditUpdateModelCommandBase 
	{
		public InsertTableRowCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters)
		{
		}
		public override CommandType Type { get { return CommandType.InsertTableRow; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			Table table = TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
			Hashtable jsonClientTableInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);  
			int rowIndex = JSONImportHelper.HtValue<int>(jsonClientTableInfo, JSONEnumClientTableRowInfo.RowIndex);
			ArrayList cells = JSONImportHelper.HtValue<ArrayList>(jsonClientTableInfo, JSONEnumClientTableRowInfo.Cells);
			// The adjustment runs only when rowIndex is below the row count, that is, when the new
			// row goes before an existing one. Example: with 3 rows, rowIndex 1 adjusts the
			// current row 1, and the new row then takes index 1. With rowIndex 3 the row is
			// appended and nothing is adjusted.
			if (table.Rows.Count > rowIndex) {
				TableRow nextTableRow =  table.Rows[rowIndex];
				// This path reads the last entry of cells, so cells must not be empty when an
				// existing row follows.
				Hashtable lastCell = (Hashtable)cells[cells.Count - 1];				
				DocumentLogPosition position = new DocumentLogPosition(JSONImportHelper.HtValue<int>(lastCell, JSONEnumClientTableCellInfo.EndCellPosition));
				// The following row's first cell now starts at the paragraph that holds the last
				// new cell's end position.
				PieceTable.ChangeCellStartParagraphIndex(nextTableRow.FirstCell, PieceTable.FindParagraphIndex(position));
			}			
			TableRow tableRow = new TableRow(table);
			table.Rows.AddRowCore(rowIndex, tableRow);
			foreach (Hashtable cell in cells) {
				// The index is the row's current cell count at each step, so the entries in cells
				// get 0, 1, 2 in list order.
				TableCell tableCell = TableCellExporter.CreateTableCell (tableRow, tableRow.Cells.Count, JSONImportHelper.HtValue<int>(cell, JSONEnumClientTableCellInfo.StartCellPosition),
					JSONImportHelper.HtValue<int>(cell, JSONEnumClientTableCellInfo.EndCellPosition), false, PieceTable);
				TableCellExporter.ApplyTableCellFormatting (tableCell, JSONImportHelper.HtValue<Hashtable>(cell, JSONEnumClientTableCellInfo.CellInfo));
			}
			// Row formatting is applied once, after every cell exists.
			TableRowExporter.ApplyTableRowFormatting (tableRow, JSONImportHelper.HtValue<Hashtable>(jsonClientTableInfo, JSONEnumClientTableRowInfo.RowInfo));
		}
		protected override bool CanModifyModel() {
			return PermissionChecker.CanModifyTable(PieceTable, GetTable());
		} 
		Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
