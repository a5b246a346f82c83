/*
 * Sets a table cell's ColumnSpan to the received integer, after the base class has located the
 * cell from the table position, nesting level, row index and cell index.
 */
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    internal class TableCellPropertiesColumnSpanModifier : TableCellPropertyModelModifierBase<int> {
        #region Properties

        #endregion
        public TableCellPropertiesColumnSpanModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableCellProperties properties, int value) {
            properties.ColumnSpan = value;
        }
        #endregion
    }
}
