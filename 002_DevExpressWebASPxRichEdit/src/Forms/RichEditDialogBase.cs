using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.FormLayout.Internal.RuntimeHelpers;
using DevExpress.Web.Internal;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// A rich edit dialog, loaded into the control's dialog popup. Its main panel holds the form layout: the
	/// content group, which the dialog fills in PopulateContentGroup, over the bottom item with the dialog's
	/// buttons from PopulateBottomItemControls. PrepareChildControls then sets the child controls up, and
	/// Localize sets the captions.
	/// </summary>
	public abstract class RichEditDialogBase : UserControl {
		protected const string SubmitButtonId = "BtnSubmit";
		readonly List<ASPxEditBase> editors = new List<ASPxEditBase>();
		readonly List<Control> bottomItemControls = new List<Control>();
		protected List<ASPxEditBase> Editors { get { return editors; } }
		protected RichEditDialogFormLayout MainFormLayout { get; private set; }
		protected WebControl MainPanel { get; private set; }
		/// <summary>
		/// The rich edit whose dialog popup holds this dialog; null while it is in none.
		/// </summary>
		protected ASPxRichEdit RichEdit {
			get {
				for(Control control = Parent; control != null; control = control.Parent) {
					RichEditDialogControl dialogControl = control as RichEditDialogControl;
					if(dialogControl != null)
						return dialogControl.RichEdit;
				}
				return null;
			}
		}
		/// <summary>
		/// The format the dialog's spin edits show a length in, in the rich edit's unit.
		/// </summary>
		protected string UnitFormatString {
			get { return RichEdit != null && RichEdit.MeasurementUnit == RichEditUnit.Inch ? "{0}\"" : "{0} cm"; }
		}
		protected string GetClientInstanceName(string name) {
			return MainFormLayout.GetClientInstanceName(name);
		}
		/// <summary>
		/// A button that runs no postback, with the id, the text of the string id and a client name after the id.
		/// </summary>
		protected ASPxButton CreateDialogButton(string id, ASPxRichEditStringId textId) {
			ASPxButton button = new ASPxButton();
			button.ID = id;
			button.Text = ASPxRichEditLocalizer.GetString(textId);
			button.ClientInstanceName = GetClientInstanceName(id);
			button.AutoPostBack = false;
			return button;
		}
		protected override void CreateChildControls() {
			Controls.Clear();
			editors.Clear();
			bottomItemControls.Clear();
			MainFormLayout = new RichEditDialogFormLayout();
			MainFormLayout.ID = "MainFormLayout";
			MainPanel = RenderUtils.CreateDiv();
			MainPanel.ID = "MainPanel";
			MainPanel.Controls.Add(MainFormLayout);
			Controls.Add(MainPanel);
			LayoutGroup contentGroup = MainFormLayout.Items.Add<LayoutGroup>(string.Empty, "ContentGroup");
			contentGroup.GroupBoxDecoration = GroupBoxDecoration.None;
			contentGroup.ShowCaption = DefaultBoolean.False;
			PopulateContentGroup(contentGroup);
			PopulateBottomItemControls(bottomItemControls);
			LayoutItem bottomItem = MainFormLayout.Items.CreateItem("BottomItem", bottomItemControls.ToArray());
			bottomItem.ShowCaption = DefaultBoolean.False;
			bottomItem.CssClass = "dxre-dialogFooter";
			bottomItem.HorizontalAlign = FormLayoutHorizontalAlign.Right;
			MainFormLayout.ApplyCommonSettings();
			PrepareChildControls();
			Localize();
		}
		protected override void Render(HtmlTextWriter writer) {
			EnsureChildControls();
			base.Render(writer);
		}
		protected abstract void PopulateContentGroup(LayoutGroup group);
		/// <summary>
		/// By default OK, which submits the dialog, and Cancel.
		/// </summary>
		protected virtual void PopulateBottomItemControls(List<Control> controls) {
			ASPxButton btnOk = CreateDialogButton("BtnOk", ASPxRichEditStringId.OkButton);
			btnOk.ID = SubmitButtonId;
			controls.Add(btnOk);
			controls.Add(CreateDialogButton("BtnCancel", ASPxRichEditStringId.CancelButton));
		}
		/// <summary>
		/// The buttons that take the dialog's button style: by default those of the bottom item.
		/// </summary>
		protected virtual void PopulateButtonList(List<ASPxButton> list) {
			foreach(Control control in bottomItemControls)
				if(control is ASPxButton)
					list.Add((ASPxButton)control);
		}
		/// <summary>
		/// The main panel takes the dialog's CSS class and the listed buttons the dialog's button style.
		/// </summary>
		protected virtual void PrepareChildControls() {
			MainPanel.CssClass = GetDialogCssClassName();
			List<ASPxButton> buttons = new List<ASPxButton>();
			PopulateButtonList(buttons);
			foreach(ASPxButton button in buttons)
				RenderUtils.AppendDefaultDXClassName(button, "dxre-dialogButton");
		}
		protected virtual void Localize() {
		}
		protected abstract string GetDialogCssClassName();
	}
	public static class RichEditDialogsHelper {
		/// <summary>
		/// An empty item: a blank line between the items before and after it.
		/// </summary>
		public static EmptyLayoutItem AddEmptyLine(LayoutItemCollection items) {
			EmptyLayoutItem item = items.Add<EmptyLayoutItem>(string.Empty);
			item.CssClass = "dxre-dialogEmptyLine";
			return item;
		}
	}
	/// <summary>
	/// The styles of the rich edit's dialog popup: its CSS classes start with "dxre".
	/// </summary>
	public class RichEditDialogFormStyles : PopupControlStyles {
		public RichEditDialogFormStyles(ASPxWebControl owner)
			: base(owner) {
		}
		public override string GetCssClassNamePrefix() {
			return "dxre";
		}
	}
}
