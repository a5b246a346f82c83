/*
 * A web command that splits one table cell into two side by side. The client's nested row and cell
 * info give the row index, the cell index, the direction and the new cell's formatting. The new
 * cell takes one character position from the old cell's end or start and is inserted after or
 * before it. The command runs only when tables are enabled and the cell may be modified.
 */
#pragma warning disable 1591

namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System.Collections;
	using DevExpress.Web.ASPxRichEdit.Export;
	using DevExpress.XtraRichEdit.Commands;
	using DevExpress.XtraRichEdit.Internal;
	using DevExpress.XtraRichEdit.Model;
	public class SplitTableCellHorizontallyCommand : WebRichEditUpdateModelCommandBase {
		public SplitTableCellHorizontallyCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.SplitTableCellHorizontally; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			Table table = GetTable();
			Hashtable rowInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);
			TableRow row = table.Rows[JSONImportHelper.HtValue<int>(rowInfo, JSONEnumClientTableRowInfo.RowIndex)];
			Hashtable cellInfo = JSONImportHelper.HtValue<Hashtable>(rowInfo, JSONEnumClientTableRowInfo.Cells);
			int cellIndex = JSONImportHelper.HtValue<int>(cellInfo, JSONEnumClientTableCellInfo.CellIndex);
			TableCell tableCell = row.Cells[cellIndex];
			bool rightDirection = JSONImportHelper.HtBool(cellInfo, JSONEnumClientTableCellInfo.RightDirection);
			int tableCellStart = PieceTable.Paragraphs[tableCell.StartParagraphIndex].LogPosition.ToInt();
			// EndLogPosition is the last character, so one is added to make the end exclusive.
			// Example: a cell whose last paragraph ends at 52 gives tableCellEnd 53.
			int tableCellEnd = PieceTable.Paragraphs[tableCell.EndParagraphIndex].EndLogPosition.ToInt() + 1;
			TableCell newCell;
			// Splitting to the right first shrinks the old cell by its last paragraph. The new
			// cell is then inserted after it, at cellIndex + 1, over the final position (52 to 53
			// in the example).
			if (rightDirection) {
				PieceTable.ChangeCellEndParagraphIndex(tableCell, tableCell.EndParagraphIndex - 1);
				newCell = TableCellExporter.CreateTableCell(row, cellIndex + 1, tableCellEnd - 1, tableCellEnd, false,
					PieceTable);
			} else {
				// Splitting to the left inserts the new cell at cellIndex, before the old one,
				// over the cell's first position.
				newCell = TableCellExporter.CreateTableCell(row, cellIndex, tableCellStart, tableCellStart + 1, true,
					PieceTable);
			}
			// The formatting sent by the client is applied only to the new cell; the original cell
			// keeps its own.
			TableCellExporter.ApplyTableCellFormatting(
				newCell,
				JSONImportHelper.HtValue<Hashtable>(cellInfo, JSONEnumClientTableCellInfo.CellInfo));
		}
		protected override bool CanModifyModel() {
			GetTable();
			Hashtable rowInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);
			int rowIndex = JSONImportHelper.HtValue<int>(rowInfo, JSONEnumClientTableRowInfo.RowIndex);
			Hashtable cellInfo = JSONImportHelper.HtValue<Hashtable>(rowInfo, JSONEnumClientTableRowInfo.Cells);
			int cellIndex = JSONImportHelper.HtValue<int>(cellInfo, JSONEnumClientTableCellInfo.CellIndex);
			// Permission is checked for the specific row and cell being split, not only for the
			// table.
			return PermissionChecker.CanModifyTableCell(PieceTable, GetTable(), rowIndex, cellIndex);
		}
		Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
