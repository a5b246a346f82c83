/*
 * A web command that moves a table's start to a position the client sends. It finds the paragraph
 * containing that position and makes it the start paragraph of the table's first cell. The command
 * runs only when tables are enabled and both the table and the target position can be edited.
 */
#pragma warning disable 1591

namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System.Collections;
	using DevExpress.Web.ASPxRichEdit.Export;
	using DevExpress.XtraRichEdit.Commands;
	using DevExpress.XtraRichEdit.Internal;
	using DevExpress.XtraRichEdit.Model;
	public class ShiftTableStartPositionCommand : WebRichEditUpdateModelCommandBase {
		public ShiftTableStartPositionCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ShiftTableStartPosition; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			Table table = GetTable();
			TableCell cell = table.FirstRow.FirstCell;
			DocumentLogPosition tablePos = new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONEnumClientTableInfo.Position));
			// FindParagraphIndex maps the character position to the paragraph that contains it, so
			// any position inside a paragraph moves the start to that whole paragraph.
			PieceTable.ChangeCellStartParagraphIndex(cell, PieceTable.FindParagraphIndex(tablePos));
		}
		protected override bool CanModifyModel() {
			Table table = GetTable();
			// Besides checking table permission, the client's new position must be editable as a
			// zero-length range.
			return PermissionChecker.CanModifyTable(PieceTable, table) && PieceTable.CanEditRange(
				new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONEnumClientTableInfo.Position)), 0);
		}
		Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
