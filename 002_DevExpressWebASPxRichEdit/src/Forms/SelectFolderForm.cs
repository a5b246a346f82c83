/*
 * Builds a folder-selection dialog on the open-file dialog, filling its content group with a
 * folder manager created by the rich editor and its bottom row with select and cancel buttons.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.FormLayout.Internal;
using RuntimeHelpers = DevExpress.Web.FormLayout.Internal.RuntimeHelpers;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
namespace DevExpress.Web.ASPxRichEdit.Forms {
	#region SelectFolderForm
	public class SelectFolderForm : OpenFileForm {
		protected override void PopulateContentGroup(LayoutGroup group) {
			// Assigned to the inherited FileManager first, because the same instance is then
			// placed in the layout item.
			FileManager = RichEdit.CreateFolderManager();
			RuntimeHelpers.DialogsHelper.CreateItem(group.Items, String.Empty, FileManager).ShowCaption = DefaultBoolean.False;
		}
		protected override void PopulateBottomItemControls(List<Control> controls) {
			ASPxButton selectButton = CreateDialogButton("BtnSelect", ASPxRichEditStringId.SelectButton);
			selectButton.ID = SubmitButtonId;
			ASPxButton btnCancel = CreateDialogButton("BtnCancleSelect", ASPxRichEditStringId.CancelButton);
			controls.Add(selectButton);
			controls.Add(btnCancel);
		}
		protected override void PrepareChildControls() {
			base.PrepareChildControls();
			// Runs after the base setup so the empty class replaces any class set there.
			MainPanel.CssClass = "";
		}
	}
	#endregion SelectFolderForm
}
