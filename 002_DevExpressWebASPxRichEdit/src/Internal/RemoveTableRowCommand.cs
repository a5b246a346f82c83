/*
 * A web command that deletes one table row. It finds the table from the client's position info and
 * reads the row index. It removes each cell in the row, then the row itself, and then makes the
 * following row begin at the paragraph where the removed row began. The command runs only when
 * tables are enabled and the table may be modified.
 */
#pragma warning disable 1591

namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System.Collections;
	using DevExpress.Web.ASPxRichEdit.Export;
	using DevExpress.XtraRichEdit.Internal;
	using DevExpress.XtraRichEdit.Model;
	public class RemoveTableRowCommand : WebRichEditUpdateModelCommandBase {
		public RemoveTableRowCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.RemoveTableRow; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			Table table = GetTable();
			int rowIndex = JSONImportHelper.HtValue<int>(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.Rows), JSONEnumClientTableRowInfo.RowIndex);
			TableRow row = table.Rows[rowIndex];
			// The next row and the row's first paragraph are captured before deletion, because
			// both are read from the row and its cells, which are removed below.
			TableRow nextRow = row.Next;
			ParagraphIndex nextRowStartParagraphIndex = row.FirstCell.StartParagraphIndex;
			// Cell 0 is removed repeatedly because each removal shifts the remaining cells down to
			// index 0.
			while (row.Cells.Count > 0)
				TableCellExporter.RemoveTableCell(row.Cells[0], PieceTable);
			table.Rows.RemoveInternal(row);
			// When the removed row was the last one, there is no following row to move back.
			if (nextRow != null)
				PieceTable.ChangeCellStartParagraphIndex(nextRow.FirstCell, nextRowStartParagraphIndex);
		}
		protected override bool CanModifyModel() {
			return PermissionChecker.CanModifyTable(PieceTable, GetTable());
		}
		Table GetTable() {
			return TableExporter.GetTableByPositionInfo(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONEnumClientTableInfo.TablePosition), PieceTable);
		}
	}
}
