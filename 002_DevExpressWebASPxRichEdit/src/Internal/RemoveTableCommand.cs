/*
 * Removes a whole table at the client's request. The table is found from the TablePosition
 * parameter, and CanModifyModel requires permission on it. PerformModifyModel hands the table to
 * the piece table's TableCellsManager for removal. The command is enabled only when tables are
 * allowed.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class RemoveTableCommand : WebRichEditUpdateModelCommandBase {
		public RemoveTableCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters)
		{}
		public override CommandType Type { get { return CommandType.RemoveTable; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			// The table is resolved from the same TablePosition parameter that GetTable reads for
			// the permission check.
			Table table = TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
			PieceTable.TableCellsManager.RemoveTable(table);
		}
		protected override bool CanModifyModel() {
			return PermissionChecker.CanModifyTable(PieceTable, GetTable());
		}
		Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
