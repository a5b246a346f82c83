/*
 * Decides whether a table, or one cell of it, may be modified. Every method returns true at once
 * when the document model does not have protection enabled. Otherwise it takes the span from the
 * first paragraph's start log position to the last paragraph's end log position, and asks the
 * table's own piece table whether that range can be edited. A table is given either directly or as
 * a log position plus a nesting level.
 */
namespace DevExpress.Web.ASPxRichEdit.Internal {
	using DevExpress.Office.Localization;
	using DevExpress.XtraRichEdit.Forms;
	using DevExpress.Utils.About;
	using DevExpress.Office;
	using DevExpress.Office.History;
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraRichEdit.Layout;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.Spell;
	using DevExpress.Utils;
	using DevExpress.XtraRichEdit.Services;
	using System.Drawing.Drawing2D;
	using DevExpress.Office.Layout;
	using DevExpress.Office.Utils;
	using DevExpress.Office.Drawing;
	#region PermissionChecker
	public static class PermissionChecker {
		public static bool CanModifyTable(PieceTable pieceTable, Table table) {
			if (!pieceTable.DocumentModel.IsDocumentProtectionEnabled)
				return true;
			return table.PieceTable.CanEditRange(pieceTable.Paragraphs[table.StartParagraphIndex].LogPosition, pieceTable.Paragraphs[table.EndParagraphIndex].EndLogPosition);
		}
		/// <summary>
		/// The table is found in two steps. First the paragraph at tablePosition is located. Then
		/// the cell at tableNestedLevel is taken from that paragraph, and its parent table is used.
		/// With nested tables, the level picks which enclosing table is checked.
		/// </summary>
		public static bool CanModifyTable(PieceTable pieceTable, DocumentLogPosition tablePosition, int tableNestedLevel) {
			if (!pieceTable.DocumentModel.IsDocumentProtectionEnabled)
				return true;
			ParagraphIndex paragraphIndex = pieceTable.FindParagraphIndex(tablePosition);
			Table table = pieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex, tableNestedLevel).Table;
			return table.PieceTable.CanEditRange(pieceTable.Paragraphs[table.StartParagraphIndex].LogPosition, pieceTable.Paragraphs[table.EndParagraphIndex].EndLogPosition);
		}
		/// <summary>
		/// Locates the table as in the position-based overload, then narrows the checked range from
		/// the whole table to one cell.
		/// </summary>
		public static bool CanModifyTableCell(PieceTable pieceTable, DocumentLogPosition tablePosition, int tableNestedLevel, int rowIndex, int cellIndex) {
			if (!pieceTable.DocumentModel.IsDocumentProtectionEnabled) 
				return true;
			ParagraphIndex paragraphIndex = pieceTable.FindParagraphIndex(tablePosition);
			Table table = pieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex, tableNestedLevel).Table;
			// rowIndex is applied to table.Rows and cellIndex to that row's Cells, with no range
			// check here. The span then runs from the cell's first paragraph start to its last
			// paragraph end.
			TableCell cell = table.Rows[rowIndex].Cells[cellIndex];
			return table.PieceTable.CanEditRange(pieceTable.Paragraphs[cell.StartParagraphIndex].LogPosition, pieceTable.Paragraphs[cell.EndParagraphIndex].EndLogPosition);
		}
		/// <summary>
		/// Same cell check as above, but the caller already holds the Table, so no position lookup
		/// is needed.
		/// </summary>
		public static bool CanModifyTableCell(PieceTable pieceTable, Table table, int rowIndex, int cellIndex) {
			if (!pieceTable.DocumentModel.IsDocumentProtectionEnabled)
				return true;
			TableCell cell = table.Rows[rowIndex].Cells[cellIndex];
			return table.PieceTable.CanEditRange(pieceTable.Paragraphs[cell.StartParagraphIndex].LogPosition, pieceTable.Paragraphs[cell.EndParagraphIndex].EndLogPosition);
		}
	}
	#endregion
}
