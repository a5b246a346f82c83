/*
 * Changes only which character formatting properties count as in use across an interval; the
 * property values themselves stay as they are. Access is gated by CharacterFormattingAllowed and
 * by whether the range can be edited.
 */
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ChangeCharacterFormattingUseValueCommand
	public class ChangeCharacterFormattingUseValueCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		public ChangeCharacterFormattingUseValueCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeCharacterPropertiesUseValue; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			// The state value is cast to a formatting mask and passed to the base use-value
			// modifier, whose GetNewMask decides how that mask combines with each run's existing
			// mask.
			DevExpress.XtraRichEdit.Model.RunPropertyModifierBase modifier = new RunCharacterPropertiesUseValueBaseModifier((DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask)stateObject.Value);
			this.PieceTable.ApplyCharacterFormatting(stateObject.Position, stateObject.Length, modifier);
		}
		protected override bool IsValidOperation() {
			return this.Manager.Client.DocumentCapabilitiesOptions.CharacterFormattingAllowed;
		}
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return this.PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion
}
