/*
 * Applies a client-requested change to one table-row property. It picks a modifier factory from a
 * static map keyed by the row property and binds the new modifier to the command's current piece
 * table. The base class receives the IModelModifier<TableRowState> that this command returns.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections.Generic;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    public class ChangeTableRowCommand : WebRichEditPropertyStateBasedCommand<TableRowState, JSONServerTableRowProperty> {

        #region Fields
        /// <summary>
        /// Five row properties are mapped: Height, GridAfter, GridBefore, WidthAfter and
        /// WidthBefore. All instances share the map, and each factory creates a new modifier for
        /// the piece table it is given.
        /// </summary>
        static Dictionary<JSONServerTableRowProperty, JSONPieceTableModifier<TableRowState>> modifiers = new Dictionary<JSONServerTableRowProperty, JSONPieceTableModifier<TableRowState>>() {
            { JSONServerTableRowProperty.Height, delegate(PieceTable pieceTable) {return new TableRowPropertiesHeightModifier(pieceTable); } },
            { JSONServerTableRowProperty.GridAfter, delegate(PieceTable pieceTable) {return new TableRowPropertiesGridAfterModifier(pieceTable); } },
            { JSONServerTableRowProperty.GridBefore, delegate(PieceTable pieceTable) {return new TableRowPropertiesGridBeforeModifier(pieceTable); } },
            { JSONServerTableRowProperty.WidthAfter, delegate(PieceTable pieceTable) {return new TableRowPropertiesWidthAfterModifier(pieceTable); } },
            { JSONServerTableRowProperty.WidthBefore, delegate(PieceTable pieceTable) {return new TableRowPropertiesWidthBeforeModifier(pieceTable); } },
        };
        #endregion
        public ChangeTableRowCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
        #region Properties
        public override CommandType Type { get { return CommandType.ChangeTableRow; } }
        #endregion
        #region Methods
        /// <summary>
        /// Row edits follow the same rule as table edits and are enabled only when the document
        /// capabilities allow tables.
        /// </summary>
        protected override bool IsEnabled() {
            return Client.DocumentCapabilitiesOptions.TablesAllowed;
        }
        protected override IModelModifier<TableRowState> CreateModifier(JSONServerTableRowProperty property) {
            JSONPieceTableModifier<TableRowState> modifier;
            // An unmapped property throws ArgumentException, so supporting a new row property
            // needs both an entry in modifiers and a matching modifier class.
            if (!modifiers.TryGetValue(property, out modifier))
                throw new ArgumentException();
            return modifier(this.PieceTable);
        }
        #endregion
    }
}
