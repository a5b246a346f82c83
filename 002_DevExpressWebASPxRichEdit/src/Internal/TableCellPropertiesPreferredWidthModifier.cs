/*
 * Sets a table cell's preferred width from a two-element list that holds the unit type and then
 * the width value.
 */
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    internal class TableCellPropertiesPreferredWidthModifier : TableCellPropertyModelModifierBase<ArrayList> {
        #region Properties

        #endregion
        public TableCellPropertiesPreferredWidthModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableCellProperties properties, ArrayList value) {
            // value[0] and value[1] must be boxed ints (value[0] may also be the enum itself). Any
            // other boxed numeric type makes the unboxing casts throw InvalidCastException.
            properties.PreferredWidth.Type = (WidthUnitType)value[0];
            properties.PreferredWidth.Value = (int)value[1];
        }
        #endregion
    }
}
