/*
 * Applies a client-requested change to one table-level property. It looks up a modifier factory
 * for that property in a static map and binds the factory's modifier to the command's current
 * piece table. The base class receives the IModelModifier<TableState> that this command returns.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections.Generic;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    public class ChangeTableCommand : WebRichEditPropertyStateBasedCommand<TableState, JSONEnumTableProperty> {
        #region Fields
        /// <summary>
        /// Only PreferredWidth and TableLookTypes are mapped. All instances share the map, and each
        /// factory builds a new modifier on every call.
        /// </summary>
        static Dictionary<JSONEnumTableProperty, JSONPieceTableModifier<TableState>> modifiers = new Dictionary<JSONEnumTableProperty, JSONPieceTableModifier<TableState>>() {
            { JSONEnumTableProperty.PreferredWidth, delegate(PieceTable pieceTable) {return new TablePropertiesPreferredWidthModifier(pieceTable); } },
            { JSONEnumTableProperty.TableLookTypes, delegate(PieceTable pieceTable) {return new TablePropertiesTableLookTypesModifier(pieceTable); } },
        };
        #endregion
        public ChangeTableCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
        #region Properties
        public override CommandType Type { get { return CommandType.ChangeTable; } }
        #endregion
        #region Methods
        /// <summary>
        /// The command is available only when the document capabilities allow tables.
        /// </summary>
        protected override bool IsEnabled() {
            return Client.DocumentCapabilitiesOptions.TablesAllowed;
        }
        protected override IModelModifier<TableState> CreateModifier(JSONEnumTableProperty property) {
            JSONPieceTableModifier<TableState> modifier;
            // Any property outside the map throws ArgumentException.
            if (!modifiers.TryGetValue(property, out modifier))
                throw new ArgumentException();
            return modifier(this.PieceTable);
        }
        #endregion
    }
}
