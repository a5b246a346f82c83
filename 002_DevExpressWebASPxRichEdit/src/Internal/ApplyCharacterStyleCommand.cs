using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using System.Collections;
using System.Linq;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ApplyCharacterStyleCommand
	public class ApplyCharacterStyleCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		public ApplyCharacterStyleCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ApplyCharacterStyle; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			if(stateObject.Length > 0) {
				string styleName = (string)stateObject.Value;
				var styleIndex = DocumentModel.CharacterStyles.GetStyleIndexByName(styleName);

				if(styleIndex < 0) {
					var presetStyle = RichEditPresetStylesHelper.PresetCharacterStyles.FirstOrDefault(s => s.StyleName == styleName);
					if(presetStyle != null) {
						styleIndex = presetStyle.Copy(DocumentModel);
						if(presetStyle.HasLinkedStyle) {
							var paragrStyleIndex = presetStyle.LinkedStyle.Copy(DocumentModel);
							DocumentModel.StyleLinkManager.CreateLink(DocumentModel.ParagraphStyles[paragrStyleIndex], DocumentModel.CharacterStyles[styleIndex]);
						}
					}
				}
				PieceTable.ApplyCharacterStyle(stateObject.Position, stateObject.Length, styleIndex, false);
			}
		}
#if !SL
		protected override bool IsValidOperation() {
			return Manager.Client.DocumentCapabilitiesOptions.CharacterStyleAllowed;
		}
#endif
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion
}
