/*
 * Provides modifiers that change the properties of one row in a table found at a document position
 * and nesting level. The generic modifier unpacks a TableRowState, converts its Value with
 * GetNewValue, and leaves the permission check to PermissionChecker.CanModifyTable. The base
 * subclass resolves the row by index and passes its TableRowProperties to a hook. The concrete
 * classes set height, grid before and after, and width before and after.
 */
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    #region TableRowPropertyModelModifier
    public abstract class TableRowPropertyModelModifier<T> : IModelModifier<TableRowState> {
        PieceTable pieceTable;
        protected PieceTable PieceTable { get { return pieceTable; } private set { pieceTable = value; } }
        public TableRowPropertyModelModifier(PieceTable pieceTable) {
            this.PieceTable = pieceTable;
        }
        public void Modify(TableRowState stateObject) {
            // The table position, nesting level and row index all come from the state object, and
            // the value is converted before the row is looked up.
            ModifyCore(stateObject.TablePosition, stateObject.TableNestedLevel, stateObject.RowIndex, GetNewValue(stateObject.Value));
        }
        protected abstract void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, int rowIndex, T value);
        /// <summary>
        /// Permission is judged for the whole table located by position and nesting level, not for
        /// the single row.
        /// </summary>
        public bool CanModify(TableRowState stateObject) {
            return PermissionChecker.CanModifyTable(PieceTable, stateObject.TablePosition, stateObject.TableNestedLevel);
        }
        /// <summary>
        /// The default conversion is a plain cast, so row modifiers that take a list receive the
        /// client ArrayList unchanged.
        /// </summary>
        protected virtual T GetNewValue(object value) {
            return (T)value;
        }
    }
    #endregion

    #region TableRowPropertyModelModifierBase
    internal abstract class TableRowPropertyModelModifierBase<T> : TableRowPropertyModelModifier<T> {
        #region Properties
        #endregion
        public TableRowPropertyModelModifierBase(PieceTable pieceTable)
            : base(pieceTable) { }
        #region Methods
        /// <summary>
        /// rowIndex is used directly on table.Rows and is not range-checked here.
        /// </summary>
        protected override void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, int rowIndex, T value) {
            ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(tablePosition);
            Table table = PieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex, tableNestedLevel).Table;
            TableRow row = table.Rows[rowIndex];
            this.ModifyTableCore(row.Properties, value);
        }
        #endregion
        protected abstract void ModifyTableCore(TableRowProperties properties, T value);
    }
    #endregion
    #region TableRowPropertiesHeightModifier
    internal class TableRowPropertiesHeightModifier : TableRowPropertyModelModifierBase<ArrayList> {
        #region Properties
        #endregion
        public TableRowPropertiesHeightModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableRowProperties properties, ArrayList value) {
            // Height reads value[0] as a HeightUnitType rather than a WidthUnitType, and value[1]
            // is the height. Both must be boxed ints, or value[0] the enum itself.
            properties.Height.Type = (HeightUnitType)value[0];
            properties.Height.Value = (int)value[1];
        }
        #endregion
    }
    #endregion
    #region TableRowPropertiesGridAfterModifier
    internal class TableRowPropertiesGridAfterModifier : TableRowPropertyModelModifierBase<int> {
        #region Properties
        #endregion
        public TableRowPropertiesGridAfterModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableRowProperties properties, int value) {
            // GridAfter takes the integer as it is given, with no range check here.
            properties.GridAfter = value;
        }
        #endregion
    }
    #endregion
    #region TableRowPropertiesGridBeforeModifier
    internal class TableRowPropertiesGridBeforeModifier : TableRowPropertyModelModifierBase<int> {
        #region Properties
        #endregion
        public TableRowPropertiesGridBeforeModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableRowProperties properties, int value) {
            // GridBefore is likewise set directly from the integer, with no range check.
            properties.GridBefore = value;
        }
        #endregion
    }
    #endregion
    #region TableRowPropertiesWidthAfterModifier
    internal class TableRowPropertiesWidthAfterModifier : TableRowPropertyModelModifierBase<ArrayList> {
        #region Properties
        #endregion
        public TableRowPropertiesWidthAfterModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableRowProperties properties, ArrayList value) {
            // Uses the same two-element layout as the height list, but with a WidthUnitType in
            // value[0].
            properties.WidthAfter.Type = (WidthUnitType)value[0];
            properties.WidthAfter.Value = (int)value[1];
        }
        #endregion
    }
    #endregion

    #region TableRowPropertiesWidthBeforeModifier
    internal class TableRowPropertiesWidthBeforeModifier : TableRowPropertyModelModifierBase<ArrayList> {
        #region Properties
        #endregion
        public TableRowPropertiesWidthBeforeModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableRowProperties properties, ArrayList value) {
            // Works the same way as the WidthAfter modifier, but writes WidthBefore.
            properties.WidthBefore.Type = (WidthUnitType)value[0];
            properties.WidthBefore.Value = (int)value[1];
        }
        #endregion
    }
    #endregion
}
