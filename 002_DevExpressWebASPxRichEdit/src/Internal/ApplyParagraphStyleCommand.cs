/*
 * Applies a named paragraph style to every paragraph that an interval touches. If the document has
 * no style of that name, it first copies a matching preset style into the document.
 * PerformModifyModelCore works out the style index before it visits any paragraph, so all the
 * paragraphs in the range get the same index.
 */
using System.Linq;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region ApplyParagraphStyleCommand
	public class ApplyParagraphStyleCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		public ApplyParagraphStyleCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ApplyParagraphStyle; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			string styleName = (string)stateObject.Value;
			int index = DocumentModel.ParagraphStyles.GetStyleIndexByName(styleName);
			if (index < 0) {
				DevExpress.XtraRichEdit.Model.ParagraphStyle presetStyle = RichEditPresetStylesHelper.PresetParagraphStyles.FirstOrDefault(s => s.StyleName == styleName);
				if (presetStyle != null) {
					index = presetStyle.Copy(DocumentModel);
					// A preset with a linked character style also brings that character style into
					// the document, and the two copies are then linked there too.
					if (presetStyle.HasLinkedStyle) {
						int linkedStyleIndex = presetStyle.LinkedStyle.Copy(DocumentModel);
						DocumentModel.StyleLinkManager.CreateLink(DocumentModel.ParagraphStyles[index], DocumentModel.CharacterStyles[linkedStyleIndex]);
					}
				}
			}
			DevExpress.XtraRichEdit.Model.RunInfo runInfo = PieceTable.FindRunInfo(stateObject.Position, stateObject.Length);
			// The loop includes the end paragraph, so an interval that starts or ends partway
			// through a paragraph still restyles that whole paragraph.
			for (DevExpress.XtraRichEdit.Model.ParagraphIndex i = runInfo.Start.ParagraphIndex; i <= runInfo.End.ParagraphIndex; i++)
				PieceTable.Paragraphs[i].ParagraphStyleIndex = index;
		}
		protected override bool IsValidOperation() {
			return this.Manager.Client.DocumentCapabilitiesOptions.ParagraphStyleAllowed;
		}
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion
}
