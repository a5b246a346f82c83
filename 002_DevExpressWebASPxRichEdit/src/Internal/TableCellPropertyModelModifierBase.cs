/*
 * Locates a single table cell for cell-level modifiers and passes that cell's properties to the
 * subclass hook.
 */
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    internal abstract class TableCellPropertyModelModifierBase<T> : TableCellPropertyModelModifier<T> {
        #region Properties

        #endregion
        public TableCellPropertyModelModifierBase(PieceTable pieceTable)
            : base(pieceTable) {
        }
        #region Methods
        /// <summary>
        /// The table is found through the paragraph at tablePosition and the cell at the given
        /// nesting level there. rowIndex and cellIndex then index the table's Rows and that row's
        /// Cells, and neither index is range-checked here.
        /// </summary>
        protected override void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, int rowIndex, int cellIndex, T value) {
            ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(tablePosition);
            Table table = PieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex, tableNestedLevel).Table;
            TableRow row = table.Rows[rowIndex];
            TableCell cell = row.Cells[cellIndex];
            this.ModifyTableCore(cell.Properties, value);
        }
        #endregion
        protected abstract void ModifyTableCore(TableCellProperties properties, T value);
    }
}
