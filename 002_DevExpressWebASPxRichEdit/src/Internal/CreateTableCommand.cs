/*
 * Builds a table from a client description. It resolves the insertion position to a paragraph and
 * its cell, creates a Table on that cell, then adds rows and cells in order. Each cell's paragraph
 * range comes from client positions. Cell, row and table formatting are applied, and the finished
 * table is added to the piece table. Requires tables to be allowed and the insertion point to be
 * editable.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region CreateTableCommand
	public class CreateTableCommand : WebRichEditUpdateModelCommandBase {
		public CreateTableCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.CreateTable; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.TablesAllowed;
		}
		protected override void PerformModifyModel() {
			DocumentLogPosition position = new DocumentLogPosition(JSONImportHelper.HtValue<int>(this.ServerParameters, JSONEnumClientTableInfo.Position));
			ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(position);
			// This is the cell that already holds the paragraph at the insertion position; it is
			// passed to the Table constructor.
			TableCell firstCell = PieceTable.TableCellsManager.GetCell(PieceTable.Paragraphs[paragraphIndex]);
			Table table = new Table(PieceTable, firstCell, 0, 0);
			foreach(Hashtable clientRow in JSONImportHelper.HtValue<ArrayList>(this.ServerParameters, JSONEnumClientTableInfo.Rows)) {
				// Rows are appended in client order, so row order in the model matches the
				// request.
				TableRow row = new TableRow(table, 0);
				table.Rows.AddInternal(row);
				ArrayList cells = JSONImportHelper.HtValue<ArrayList>(clientRow, JSONEnumClientTableRowInfo.Cells);
				foreach(Hashtable cell in cells) {
					// Cells are appended at the row's end, so no later cell exists to shift, and
					// shiftNextCell is false.
					TableCell newCell = TableCellExporter.CreateTableCell(
						row, row.Cells.Count,
						JSONImportHelper.HtValue<int>(cell, JSONEnumClientTableCellInfo.StartCellPosition),
						JSONImportHelper.HtValue<int>(cell, JSONEnumClientTableCellInfo.EndCellPosition), false,
						PieceTable);
					TableCellExporter.ApplyTableCellFormatting(newCell, JSONImportHelper.HtValue<Hashtable>(cell, JSONEnumClientTableCellInfo.CellInfo));
				}
				TableRowExporter.ApplyTableRowFormatting(row, JSONImportHelper.HtValue<Hashtable>(clientRow, JSONEnumClientTableRowInfo.RowInfo));
			}
			TableExporter.ApplyTableFormatting(table, JSONImportHelper.HtValue<Hashtable>(this.ServerParameters, JSONEnumClientTableInfo.TableInfo), DocumentModel);
			// The table is registered only after all rows, cells and formatting have been set up.
			PieceTable.Tables.Add(table);
		}
		/// <summary>
		/// A zero-length range checks only the insertion point itself.
		/// </summary>
		protected override bool CanModifyModel() {
			return PieceTable.CanEditRange(new DocumentLogPosition(JSONImportHelper.HtValue<int>(this.ServerParameters, JSONEnumClientTableInfo.Position)), 0);
		}
	}
	#endregion
}
