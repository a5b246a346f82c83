/*
 * Provides modifiers that change table-wide properties of the table found at a document position
 * and nesting level. The generic modifier unpacks a TableState, converts its Value with
 * GetNewValue, and checks whether editing is allowed. The base subclass resolves the Table and
 * passes its TableProperties to a hook. Two concrete classes set the preferred width and the table
 * look.
 */
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit.Model;
using System;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    #region TablePropertyModelModifier
    public abstract class TablePropertyModelModifier<T> : IModelModifier<TableState> {
        PieceTable pieceTable;
        protected PieceTable PieceTable { get { return pieceTable; } private set { pieceTable = value; } }
        public TablePropertyModelModifier(PieceTable pieceTable) {
            this.PieceTable = pieceTable;
        }
        public void Modify(TableState stateObject) {
            // GetNewValue runs as an argument before ModifyCore, so a failed conversion throws
            // before any table lookup.
            ModifyCore(stateObject.TablePosition, stateObject.TableNestedLevel, GetNewValue(stateObject.Value));
        }
        protected abstract void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, T value);
        /// <summary>
        /// With document protection off, every change is allowed. Otherwise the whole range, from
        /// the start of the table's first paragraph to the end of its last paragraph, must be
        /// editable.
        /// </summary>
        public bool CanModify(TableState stateObject) {
            if (!this.PieceTable.DocumentModel.IsDocumentProtectionEnabled)
                return true;
            ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(stateObject.TablePosition);
            Table table = PieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex, stateObject.TableNestedLevel).Table;
            return table.PieceTable.CanEditRange(PieceTable.Paragraphs[table.StartParagraphIndex].LogPosition, PieceTable.Paragraphs[table.EndParagraphIndex].EndLogPosition);
        }
        /// <summary>
        /// The default conversion is a plain cast, and subclasses can override it to reshape the
        /// client value.
        /// </summary>
        protected virtual T GetNewValue(object value) {
            return (T)value;
        }
    }
    #endregion

    #region TablePropertyModelModifierBase
    internal abstract class TablePropertyModelModifierBase<T> : TablePropertyModelModifier<T> {
        public TablePropertyModelModifierBase(PieceTable pieceTable) : base(pieceTable) {}
        #region Methods
        /// <summary>
        /// The table is resolved from the paragraph at tablePosition and the cell at
        /// tableNestedLevel, so a nested table is reached through its level.
        /// </summary>
        protected override void ModifyCore(DocumentLogPosition tablePosition, int tableNestedLevel, T value) {
            ParagraphIndex paragraphIndex = PieceTable.FindParagraphIndex(tablePosition);
            Table table = PieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex, tableNestedLevel).Table;
            this.ModifyTableCore(table.TableProperties, value);
        }
        #endregion
        protected abstract void ModifyTableCore(TableProperties properties, T value);
    }
    #endregion

    #region TablePropertiesPreferredWidthModifier
    internal class TablePropertiesPreferredWidthModifier : TablePropertyModelModifierBase<System.Collections.ArrayList> {
        public TablePropertiesPreferredWidthModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableProperties properties, System.Collections.ArrayList value) {
            // Expects a two-element list of the unit type and then the width value, each a boxed
            // int or the enum itself.
            properties.PreferredWidth.Type = (WidthUnitType)value[0];
            properties.PreferredWidth.Value = (int)value[1];
        }
        #endregion
    }
    #endregion
    #region TablePropertiesTableLookTypesModifier
    internal class TablePropertiesTableLookTypesModifier : TablePropertyModelModifierBase<TableLookTypes> {
        public TablePropertiesTableLookTypesModifier(PieceTable pieceTable) : base(pieceTable) { }
        #region Methods
        protected override void ModifyTableCore(TableProperties properties, TableLookTypes value) {
            properties.TableLook = value;
        }
        #endregion
    }
    #endregion
}
