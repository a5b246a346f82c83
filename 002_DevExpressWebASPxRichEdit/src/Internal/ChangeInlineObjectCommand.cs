/*
 * Maps inline object property identifiers to factories that create modifiers.
 * ChangeInlineObjectCommand uses this map to choose the modifier for the property a request names.
 * Only two properties are mapped: scales and the aspect ratio lock.
 */
using System;
using System.Collections.Generic;
using DevExpress.Web.ASPxRichEdit.Export;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region JSONInlineObjectModifiersTable
	public class JSONInlineObjectModifiersTable : Dictionary<JSONInlineObjectProperty, JSONPieceTableModifier<IntervalCommandState>> {
		public JSONInlineObjectModifiersTable() { }
	}
	#endregion
	#region ChangeInlineObjectCommand
	public class ChangeInlineObjectCommand : WebRichEditPropertyStateBasedCommand<IntervalCommandState, JSONInlineObjectProperty> {
		#region static
		/// <summary>
		/// The table is built once per type and shared by every command instance. Each entry is a
		/// factory that takes a piece table, so a modifier is bound to the command's current piece
		/// table only when it is created.
		/// </summary>
		static JSONInlineObjectModifiersTable modifiers = CreateModifiers();
		#endregion
		public ChangeInlineObjectCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeInlineObjectProperties; } }
		protected override bool IsEnabled() {
			return true;
		}
		#region static methods
		static JSONInlineObjectModifiersTable CreateModifiers() {
			return new JSONInlineObjectModifiersTable() {
				{ JSONInlineObjectProperty.Scales,
					new JSONPieceTableModifier<IntervalCommandState>(pieceTable => new InlineObjectPropertiesScaleRatesModifier(pieceTable)) },
				{ JSONInlineObjectProperty.LockAspectRatio,
					new JSONPieceTableModifier<IntervalCommandState>(pieceTable => new InlineObjectPropertiesLockAspectRatioModifier(pieceTable)) }
			};
		}
		#endregion
		protected override IModelModifier<IntervalCommandState> CreateModifier(JSONInlineObjectProperty property) {
			JSONPieceTableModifier<IntervalCommandState> result;
			// Any property missing from the table throws an ArgumentException instead of being
			// ignored.
			if (!modifiers.TryGetValue(property, out result))
				throw new ArgumentException();
			return result(PieceTable);
		}
	}
	#endregion
}
