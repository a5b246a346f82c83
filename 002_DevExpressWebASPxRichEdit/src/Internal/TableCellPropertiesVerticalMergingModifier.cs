/*
 * Writes the received MergingState into a table cell's VerticalMerging property, after the base
 * class has located the cell from the table position, nesting level, row index and cell index.
 */
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    internal class TableCellPropertiesVerticalMergingModifier : TableCellPropertyModelModifierBase<MergingState> {
        #region Properties

        #endregion
        public TableCellPropertiesVerticalMergingModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableCellProperties properties, MergingState value) {
            properties.VerticalMerging = value;
        }
        #endregion
    }
}
