/*
 * Applies a complete set of character formatting values, together with the mask of which values
 * are in use, to a document interval. PerformModifyModelCore builds a CharacterFormattingInfo from
 * the hashtable held in the state and reads the mask from the same hashtable. It pairs the two in
 * a modifier, which PieceTable.ApplyCharacterFormatting then runs over the range. The modifier
 * replaces each run's info and options as a whole instead of merging single properties.
 */
using System;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ChangeCharacterPropertiesCommand
	public class ChangeCharacterPropertiesCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		#region Inner classes
		/// <summary>
		/// The modifier's value is a pair: Item1 holds the formatting values and Item2 holds the
		/// in-use mask. Both getter overrides return the current state in this same shape.
		/// </summary>
		class RunCharacterPropertiesModifier : DevExpress.XtraRichEdit.Model.RunPropertyModifier<Tuple<CharacterFormattingInfo, CharacterFormattingOptions.Mask>> {
			public RunCharacterPropertiesModifier(Tuple<CharacterFormattingInfo, CharacterFormattingOptions.Mask> value)
				: base(value) {
			}
			#region RunPropertyModifier overrides
			public override Tuple<CharacterFormattingInfo, CharacterFormattingOptions.Mask> GetInputPositionPropertyValue(DevExpress.XtraRichEdit.Model.InputPosition pos) {
				return new Tuple<CharacterFormattingInfo, CharacterFormattingOptions.Mask>(pos.CharacterFormatting.Info, pos.CharacterFormatting.UseValue);
			}
			public override Tuple<CharacterFormattingInfo, CharacterFormattingOptions.Mask> GetRunPropertyValue(DevExpress.XtraRichEdit.Model.TextRunBase run) {
				return new Tuple<CharacterFormattingInfo, CharacterFormattingOptions.Mask>(run.CharacterProperties.Info.Info, run.CharacterProperties.Info.Options.Value);
			}
			/// <summary>
			/// At the input position both the formatting info and the mask are replaced, from
			/// Item1 and Item2 of the pair.
			/// </summary>
			public override void ModifyInputPositionCore(DevExpress.XtraRichEdit.Model.InputPosition pos) {
				CharacterFormattingOptions newOptions = pos.CharacterFormatting.GetOptionsForModification();
				newOptions.Value = NewValue.Item2;
				pos.CharacterFormatting.ReplaceInfo(NewValue.Item1, newOptions);
			}
			public override void ModifyTextRun(DevExpress.XtraRichEdit.Model.TextRunBase run, DevExpress.XtraRichEdit.Model.RunIndex runIndex) {
				// The run's formatting is taken for modification and given the new options mask.
				// The result is put back with change actions for all properties, since any value
				// may differ from before.
				CharacterFormattingBase newProperties = run.CharacterProperties.GetInfoForModification();
				CharacterFormattingOptions newOptions = newProperties.GetOptionsForModification();
				newOptions.Value = NewValue.Item2;
				newProperties.ReplaceInfo(NewValue.Item1, newOptions);
				run.CharacterProperties.ReplaceInfo(newProperties, DevExpress.XtraRichEdit.Model.CharacterFormattingChangeActionsCalculator.CalculateChangeActions(DevExpress.XtraRichEdit.Model.CharacterFormattingChangeType.FormatAllProperties));
				// The run's cached character formatting indices are reset after its formatting is
				// replaced, so they are not left pointing at the old formatting.
				run.ResetCachedIndices(DevExpress.XtraRichEdit.Model.ResetFormattingCacheType.Character);
			}
			#endregion
		}
		#endregion
		public ChangeCharacterPropertiesCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeCharacterProperties; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			// The request's values are read into a new default info object. FromHashtable uses the
			// work session's font cache when it fills in font data.
			CharacterFormattingInfo inputPositionProperties = new CharacterFormattingInfo();
			System.Collections.Hashtable parameters = (System.Collections.Hashtable)stateObject.Value;
			CharacterFormattingInfoExporter.FromHashtable(parameters, this.Manager.WorkSession.FontInfoCache, inputPositionProperties, DocumentModel);
			// The mask of values in use comes from the same hashtable under the UseValue key, separately
			// from the values read by FromHashtable. A missing entry makes this cast throw.
			DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask useValue = (DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask)parameters[JSONImportHelper.StringKey(JSONCharacterFormattingProperty.UseValue)];
			// This single pair serves both the runs in the range and the input position, through
			// the two modify overrides.
			RunCharacterPropertiesModifier modifier = new RunCharacterPropertiesModifier(new Tuple<CharacterFormattingInfo, CharacterFormattingOptions.Mask>(inputPositionProperties, useValue));
			PieceTable.ApplyCharacterFormatting(stateObject.Position, stateObject.Length, modifier);
		}
		protected override bool IsValidOperation() {
			return Manager.Client.DocumentCapabilitiesOptions.CharacterFormattingAllowed;
		}
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion
}
