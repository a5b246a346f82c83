/*
 * Handles a client request to merge a table cell with its neighbour in the same row. The table
 * comes from TablePosition, the row from RowIndex, and the single cell description gives the cell
 * index and a direction. PerformModifyModel widens the cell by one paragraph toward the neighbour
 * and then removes the neighbour. CanModifyModel reads the same parameters and requires permission
 * on both cells.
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
	public class MergeTableCellHorizontallyCommand : WebRichEditUpdateModelCommandBase {
		public MergeTableCellHorizontallyCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters)
		{}
		public override CommandType Type { get { return CommandType.MergeTableCellHorizontally; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			Table table = TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
			Hashtable jsonClientTableInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);			
			TableRow tableRow =  table.Rows[JSONImportHelper.HtValue<int>(jsonClientTableInfo, JSONEnumClientTableRowInfo.RowIndex)];
			Hashtable jsonClientTableCellInfo = JSONImportHelper.HtValue<Hashtable>(jsonClientTableInfo, JSONEnumClientTableRowInfo.Cells);
			int cellIndex = JSONImportHelper.HtValue<int>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.CellIndex);
			bool rightDirection = JSONImportHelper.HtBool(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.RightDirection);

			// Example: with cellIndex 2, going right extends cell 2's end paragraph by one and
			// removes cell 3. Going left moves cell 2's start back by one and removes cell 1.
			if (rightDirection) {
				// The cell is widened before the neighbour is removed. The neighbour is then read
				// by index cellIndex + 1.
				PieceTable.ChangeCellEndParagraphIndex(tableRow.Cells[cellIndex], tableRow.Cells[cellIndex].EndParagraphIndex + 1);
				TableCellExporter.RemoveTableCell(tableRow.Cells[cellIndex + 1], PieceTable);
			}
			else {
				// Going left, the start moves back one paragraph before the cell at cellIndex - 1
				// is removed.
				PieceTable.ChangeCellStartParagraphIndex(tableRow.Cells[cellIndex], tableRow.Cells[cellIndex].StartParagraphIndex - 1);
				TableCellExporter.RemoveTableCell(tableRow.Cells[cellIndex - 1], PieceTable);
			}
		}
		/// <summary>
		/// Reads the parameters by index, the same way PerformModifyModel does, but changes
		/// nothing.
		/// </summary>
		protected override bool CanModifyModel() {
			Table table = GetTable();
			Hashtable jsonClientTableInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);
			int rowIndex = JSONImportHelper.HtValue<int>(jsonClientTableInfo, JSONEnumClientTableRowInfo.RowIndex);			
			Hashtable jsonClientTableCellInfo = JSONImportHelper.HtValue<Hashtable>(jsonClientTableInfo, JSONEnumClientTableRowInfo.Cells);
			int cellIndex = JSONImportHelper.HtValue<int>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.CellIndex);
			bool rightDirection = JSONImportHelper.HtBool(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.RightDirection);
			// neighbourIndex matches the cell that PerformModifyModel removes: cellIndex 2 gives 3
			// going right and 1 going left.
			int neighbourIndex = rightDirection ? cellIndex + 1 : cellIndex - 1;
			// Permission is checked on the cell at cellIndex and on the neighbour that is
			// removed.
			return PermissionChecker.CanModifyTableCell(PieceTable, table, rowIndex, cellIndex) &&
				PermissionChecker.CanModifyTableCell(PieceTable, table, rowIndex, neighbourIndex);
		}
		Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
