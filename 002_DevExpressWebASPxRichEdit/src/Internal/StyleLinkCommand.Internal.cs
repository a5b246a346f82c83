/*
 * Server commands that create or remove the link between a paragraph style and a character style.
 * StyleLinkCommandBase looks up the paragraph style named in ServerParameters, first in the
 * document and then among the preset styles. The subclass then changes the link on the style
 * found. CreateStyleLinkCommand adds and links a new character style only when none is linked.
 * DeleteStyleLinkCommand drops an existing link.
 */
using DevExpress.Utils.Drawing;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraSpellChecker;
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Linq;
using System.Web.UI;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region StyleLinkCommandBase (abstract class)
	public abstract class StyleLinkCommandBase : WebRichEditUpdateModelCommandBase {
		public StyleLinkCommandBase(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected abstract void UpdateParagraphStyle(ParagraphStyle paragraphStyle);
		/// <summary>
		/// If the name is not in the document but matches a preset, the preset is copied in and
		/// styleIndex becomes the index that Copy returns. The indexer below then picks up that
		/// copy.
		/// </summary>
		protected override void PerformModifyModel() {
			string paragraphStyleName = JSONImportHelper.HtString(ServerParameters, JSONStyleLinkCommandBaseProperty.StyleName, true);
			int styleIndex = DocumentModel.ParagraphStyles.GetStyleIndexByName(paragraphStyleName);
			if (styleIndex < 0) {
				ReadOnlyCollection<ParagraphStyle> presetParagraphStyles = RichEditPresetStylesHelper.PresetParagraphStyles;
				ParagraphStyle presetParagraphStyle = presetParagraphStyles.FirstOrDefault(s => s.StyleName == paragraphStyleName);
				if (presetParagraphStyle != null) {
					styleIndex = presetParagraphStyle.Copy(DocumentModel);
					// If the preset has a linked character style, that style is copied too, and
					// the link is recreated between the two copies inside this document.
					if (presetParagraphStyle.HasLinkedStyle) {
						int characterStyleIndex = presetParagraphStyle.LinkedStyle.Copy(DocumentModel);
						DocumentModel.StyleLinkManager.CreateLink(DocumentModel.ParagraphStyles[styleIndex], DocumentModel.CharacterStyles[characterStyleIndex]);
					}
				}
			}
			ParagraphStyle modifiableParagraphStyle = DocumentModel.ParagraphStyles[styleIndex];
			UpdateParagraphStyle(modifiableParagraphStyle);
		}
		protected override bool CanModifyModel() {
			return true;
		}
	}
	#endregion
	#region CreateStyleLinkCommand
	public class CreateStyleLinkCommand : StyleLinkCommandBase {
		public override CommandType Type { get { return CommandType.CreateStyleLink; } }
		public CreateStyleLinkCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override bool IsEnabled() {
			return true;
		}
		/// <summary>
		/// Example: for a paragraph style named Heading, the new character style's name is the
		/// localized StyleLink_Name_Format applied to Heading. The new style is based on the
		/// default character style and gets a copy of the paragraph style's character properties. A
		/// style that is already linked is left unchanged.
		/// </summary>
		protected override void UpdateParagraphStyle(XtraRichEdit.Model.ParagraphStyle paragraphStyle) {
			if (!paragraphStyle.HasLinkedStyle) {
				string characterStyleName = string.Format(XtraRichEditLocalizer.GetString(XtraRichEditStringId.StyleLink_Name_Format), paragraphStyle.StyleName);
				CharacterStyle linkedStyle = new CharacterStyle(DocumentModel, DocumentModel.CharacterStyles.DefaultItem, characterStyleName);
				DocumentModel.CharacterStyles.AddCore(linkedStyle);
				linkedStyle.CharacterProperties.CopyFrom(paragraphStyle.CharacterProperties);
				DocumentModel.StyleLinkManager.CreateLinkCore(paragraphStyle, linkedStyle);
			}
		}
	}
	#endregion
	#region DeleteStyleLinkCommand
	public class DeleteStyleLinkCommand : StyleLinkCommandBase {
		public override CommandType Type { get { return CommandType.DeleteStyleLink; } }
		public DeleteStyleLinkCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override bool IsEnabled() {
			return true;
		}
		/// <summary>
		/// After the link is removed, the last entry of CharacterStyles is removed. Nothing happens
		/// when the paragraph style has no linked style.
		/// </summary>
		protected override void UpdateParagraphStyle(XtraRichEdit.Model.ParagraphStyle paragraphStyle) {
			if (paragraphStyle.HasLinkedStyle) {
				DocumentModel.StyleLinkManager.DeleteLinkCore(paragraphStyle, paragraphStyle.LinkedStyle);
				DocumentModel.CharacterStyles.RemoveLastStyle();
			}
		}
	}
	#endregion
}
