using System.Collections;
using System.Collections.ObjectModel;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// An item of the editor's popup menu: the client command it sends, its localized text and whether a
	/// separator goes before it.
	/// </summary>
	public class RichEditPopupMenuItem {
		public RichEditPopupMenuItem(RichEditClientCommand command, string text, bool beginGroup) {
			Command = command;
			Text = text;
			BeginGroup = beginGroup;
		}
		public RichEditClientCommand Command { get; private set; }
		public string Text { get; private set; }
		public bool BeginGroup { get; private set; }
	}
	/// <summary>
	/// The items of the editor's popup menu (the default ones, or those of the spelling menu, whose suggestions the
	/// client puts first), sent to the client in its localization script.
	/// </summary>
	public class RichEditPopupMenuItemCollection : Collection<RichEditPopupMenuItem> {
		public void CreateDefaultItems() {
			Clear();
			Add(new RichEditPopupMenuItem(RichEditClientCommand.DecreaseIndent, XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDecreaseIndent), false));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.IncreaseIndent, XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonIncreaseIndent), false));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.ShowFontForm, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FontTitle), true));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.ShowParagraphForm, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ParagraphTitle), false));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.ShowHyperlinkForm, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.HyperlinkTitle), true));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.UpdateAllFields, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.MenuCmd_UpdateAllFields), false));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.ShowLayoutOptionsForm, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Layout), true));
		}
		public void CreateSpellingItems() {
			Clear();
			Add(new RichEditPopupMenuItem(RichEditClientCommand.IgnoreSpellingError, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spelling_IgnoreOnce), true));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.IgnoreAllSpellingErrors, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spelling_IgnoreAll), false));
			Add(new RichEditPopupMenuItem(RichEditClientCommand.AddWordToDictionary, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spelling_AddToDictionary), false));
		}
		/// <summary>The items in order, each as a table: its name (the client command's number), text and group start.</summary>
		public ArrayList Serialize() {
			ArrayList result = new ArrayList();
			foreach(RichEditPopupMenuItem item in this) {
				Hashtable properties = new Hashtable();
				properties["name"] = ((int)item.Command).ToString();
				properties["text"] = item.Text;
				properties["beginGroup"] = item.BeginGroup;
				result.Add(properties);
			}
			return result;
		}
	}
}
