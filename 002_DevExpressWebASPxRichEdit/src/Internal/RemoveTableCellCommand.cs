/*
 * Handles a client request to remove one cell from a table row. The cell is located from
 * TablePosition, RowIndex and the single cell description's CellIndex. Before the removal, the
 * cell returned by Next takes over the removed cell's start paragraph. The permission check covers
 * only the removed cell.
 */
using System;
using System.Collections;
using DevExpress.Utils;
using DevExpress.Office.Utils;
using DevExpress.Services;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Model.History;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class RemoveTableCellCommand : WebRichEditUpdateModelCommandBase {
		public RemoveTableCellCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters)
		{}
		public override CommandType Type { get { return CommandType.RemoveTableCell; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			Table table = GetTable();
			Hashtable jsonClientTableInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);
			TableRow tableRow = table.Rows[JSONImportHelper.HtValue<int>(jsonClientTableInfo, JSONEnumClientTableRowInfo.RowIndex)];
			Hashtable jsonClientTableCellInfo = JSONImportHelper.HtValue<Hashtable>(jsonClientTableInfo, JSONEnumClientTableRowInfo.Cells);
			TableCell tableCell = tableRow.Cells[JSONImportHelper.HtValue<int>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.CellIndex)];
			// The start is read before anything changes, since it is handed on to the next cell.
			ParagraphIndex startParagraphIndex = tableCell.StartParagraphIndex;
			TableCell nextCell = tableCell.Next;
			// Example: if the removed cell starts at paragraph 4 and the next cell at 6, the next
			// cell starts at 4 afterwards. When Next is null, the cell is removed without this
			// step.
			if (nextCell != null) {
				PieceTable.ChangeCellStartParagraphIndex(nextCell, startParagraphIndex);
			}
			// The removal comes after the start index is handed over, so the next cell already
			// covers the removed cell's paragraphs.
			TableCellExporter.RemoveTableCell(tableCell, PieceTable);
		}
		protected override bool CanModifyModel() {
			Table table = GetTable();
			Hashtable jsonClientTableInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);
			int rowIndex = JSONImportHelper.HtValue<int>(jsonClientTableInfo, JSONEnumClientTableRowInfo.RowIndex);
			Hashtable jsonClientTableCellInfo = JSONImportHelper.HtValue<Hashtable>(jsonClientTableInfo, JSONEnumClientTableRowInfo.Cells);
			int cellIndex = JSONImportHelper.HtValue<int>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.CellIndex);
			// Permission is checked by row and cell index on the removed cell only.
			return PermissionChecker.CanModifyTableCell(PieceTable, table, rowIndex, cellIndex);
		}
		Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
