/*
 * Handles a client request to insert one cell into an existing table row. The table comes from the
 * TablePosition parameter and the row from RowIndex. Here the Cells entry is a single cell
 * description, not a list. IsEnabled requires tables to be allowed, and CanModifyModel requires
 * permission on the whole table.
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
	public class InsertTableCellCommand : WebRichEditUpdateModelCommandBase {
		public InsertTableCellCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters)
		{
		}
		public override CommandType Type { get { return CommandType.InsertTableCell; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			// GetTable resolves the table from the parameters anew on each call, here and in
			// CanModifyModel.
			Table table = GetTable();		 
			Hashtable jsonClientTableInfo = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows);			
			TableRow tableRow =  table.Rows[JSONImportHelper.HtValue<int>(jsonClientTableInfo, JSONEnumClientTableRowInfo.RowIndex)];
			Hashtable jsonClientTableCellInfo = JSONImportHelper.HtValue<Hashtable>(jsonClientTableInfo, JSONEnumClientTableRowInfo.Cells);
			// The new cell takes the client's cell index and its start and end document positions.
			TableCell tableCell = TableCellExporter.CreateTableCell (tableRow, JSONImportHelper.HtValue<int>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.CellIndex), JSONImportHelper.HtValue<int>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.StartCellPosition),
				 JSONImportHelper.HtValue<int>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.EndCellPosition), true, PieceTable);
			// Cell formatting is applied only after CreateTableCell has built the cell.
			TableCellExporter.ApplyTableCellFormatting (tableCell, JSONImportHelper.HtValue<Hashtable>(jsonClientTableCellInfo, JSONEnumClientTableCellInfo.CellInfo));			  
		}
		protected override bool CanModifyModel() {
			return PermissionChecker.CanModifyTable(PieceTable, GetTable());
		}
		private Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
