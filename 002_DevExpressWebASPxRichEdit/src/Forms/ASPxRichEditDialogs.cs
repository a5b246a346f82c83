/*
 * Two rich-edit dialogs built on RichEditDialogBase, an alert and a find-and-replace form. Each
 * overrides hooks that fill the content group, build the bottom button row and return the dialog's
 * CSS class. The find-and-replace form also overrides Localize to set the captions of its named
 * layout items.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Data;
using DevExpress.Office;
using DevExpress.Web.Office;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Forms;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.FormLayout;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.FormLayout.Internal;
using RuntimeHelpers = DevExpress.Web.FormLayout.Internal.RuntimeHelpers;
using DevExpress.Web.Internal;

namespace DevExpress.Web.ASPxRichEdit.Forms {
	/// <summary>
	/// Alert dialog with one label that starts with empty text and the client name "MessageText",
	/// plus one OK button.
	/// </summary>
	public class AlertForm : RichEditDialogBase {
		protected override void PopulateContentGroup(LayoutGroup group) {
			ASPxLabel label = RuntimeHelpers.DialogsHelper.CreateLabel(group.Items, "", null, 1);
			label.ClientInstanceName = GetClientInstanceName("MessageText");
			// The label is made client-enabled so the page script can reach it under
			// "MessageText".
			label.ClientEnabled = true;
		}
		protected override void PopulateBottomItemControls(List<Control> controls) {
			ASPxButton btnOk = CreateDialogButton("BtnOk", ASPxRichEditStringId.OkButton);
			// The OK button's ID is replaced with SubmitButtonId, so it acts as this dialog's
			// submit button.
			btnOk.ID = SubmitButtonId;
			controls.Add(btnOk);
		}
		protected override string GetDialogCssClassName() {
			return "dxreDlgAlertForm";
		}
	}
	/// <summary>
	/// Find-and-replace dialog holding find and replace text boxes, a result label, a result list,
	/// a match-case check box and an info area.
	/// </summary>
	public class FindReplaceForm : RichEditDialogBase {
		protected override void PopulateContentGroup(LayoutGroup group) {
			RuntimeHelpers.DialogsHelper.CreateTextBox(group.Items, "TxbFind", LayoutItemCaptionLocation.Top, 1, true, true, Editors);
			RuntimeHelpers.DialogsHelper.CreateTextBox(group.Items, "TxbReplace", LayoutItemCaptionLocation.Top, 1, true, true, Editors);
			RichEditDialogsHelper.AddEmptyLine(group.Items);
			System.Web.UI.WebControls.Label resultLabel = RenderUtils.CreateLabel();
			// Static mode keeps the ID exactly as assigned, and the editor's ClientID prefix keeps
			// it unique per editor. For example, a ClientID of "RichEdit1" gives
			// "RichEdit1_dxSearchResultLabel".
			resultLabel.ClientIDMode = System.Web.UI.ClientIDMode.Static;
			resultLabel.ID = RichEdit.ClientID + "_dxSearchResultLabel";
			LayoutItem resultLabelItem = RuntimeHelpers.DialogsHelper.CreateItem(group.Items, "Result", resultLabel);
			resultLabelItem.CssClass = "dxre-searchResult";
			resultLabelItem.HorizontalAlign = FormLayoutHorizontalAlign.Left;
			resultLabelItem.Width = System.Web.UI.WebControls.Unit.Percentage(100d);
			ASPxListBox listBox = RuntimeHelpers.DialogsHelper.CreateEditor<ASPxListBox>(group.Items, "LsbResult", "dxre-searchResultList", LayoutItemCaptionLocation.Top, 1, true, false, Editors);
			// List items are rendered as markup rather than HTML-encoded.
			listBox.EncodeHtml = false;
			RuntimeHelpers.DialogsHelper.CreateCheckBox(group.Items, "ChkMatchCase", 1, false, Editors).Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_MatchCase);
			// Empty div with its caption hidden, styled by "dxre-replaceInfo".
			LayoutItem infoBox = RuntimeHelpers.DialogsHelper.CreateItem(group.Items, "InfoBox", RenderUtils.CreateDiv());
			infoBox.ShowCaption = DefaultBoolean.False;
			infoBox.CssClass = "dxre-replaceInfo";
		}
		protected override void PopulateBottomItemControls(List<Control> controls) {
			ASPxButton btnFindNext = CreateDialogButton ("BtnNext", ASPxRichEditStringId.FindReplace_Next);
			ASPxButton btnFindPrevious = CreateDialogButton ("BtnPrevious", ASPxRichEditStringId.FindReplace_Previous);
			ASPxButton btnReplace = CreateDialogButton ("BtnReplace", ASPxRichEditStringId.FindReplace_Replace);
			ASPxButton btnReplaceAll = CreateDialogButton ("BtnReplaceAll", ASPxRichEditStringId.FindReplace_ReplaceAll);
			// All four buttons start disabled on the client.
			btnFindNext.ClientEnabled = false;
			btnFindPrevious.ClientEnabled = false;
			btnReplace.ClientEnabled = false;
			btnReplaceAll.ClientEnabled = false;
			// Buttons are added in the reverse of their creation order: Replace All, Replace,
			// Previous, Next.
			controls.Add(btnReplaceAll);
			controls.Add(btnReplace);
			controls.Add(btnFindPrevious);
			controls.Add(btnFindNext);
		}
		protected override void Localize() {
			// Captions are looked up by layout item name, so these names must match the ones used
			// in PopulateContentGroup.
			RuntimeHelpers.DialogsHelper.LocalizeField(MainFormLayout, "TxbFind", ASPxRichEditStringId.FindReplace_Find, "");
			RuntimeHelpers.DialogsHelper.LocalizeField(MainFormLayout, "TxbReplace", ASPxRichEditStringId.FindReplace_ReplaceWith, "");
			RuntimeHelpers.DialogsHelper.LocalizeField(MainFormLayout, "Result", ASPxRichEditStringId.FindReplace_Results, "");
		}
		protected override string GetDialogCssClassName() {
			return "dxreDlgFindReplaceForm";
		}
	}
}
