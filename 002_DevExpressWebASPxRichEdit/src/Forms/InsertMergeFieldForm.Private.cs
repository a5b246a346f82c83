/*
 * Builds the content of a dialog for inserting a merge field: a search text box above a list box
 * of the rich edit control's merge field names, with insert and close buttons at the bottom.
 * PopulateContentGroup creates the two editors and stores them in properties, and
 * PrepareChildControls later fills and configures them. PrepareChildControls therefore depends on
 * the content group having been populated first.
 */
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Internal.XmlSerializers;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.FormLayout.Internal.RuntimeHelpers;

namespace DevExpress.Web.ASPxRichEdit.Forms {
	partial class InsertMergeFieldForm {
		protected ASPxListBox FieldsListBox { get; private set; }
		protected ASPxTextBox SearchTextBox { get; private set; }
		protected override void PopulateContentGroup(LayoutGroup group) {
			SearchTextBox = DialogsHelper.CreateTextBox(group.Items, "TxbSearch", LayoutItemCaptionLocation.Left, 1, true, true, Editors);
			FieldsListBox = DialogsHelper.CreateEditor<ASPxListBox>(group.Items, "LsbFields", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
		}
		protected override void PopulateBottomItemControls(List<Control> controls) {
			ASPxButton btnInsert = CreateDialogButton("BtnInsert", ASPxRichEditStringId.InsertButton);
			// The insert button is given the ID held in SubmitButtonId, while the close button
			// keeps its default ID.
			btnInsert.ID = SubmitButtonId;
			ASPxButton btnCancel = CreateDialogButton("BtnCancel", ASPxRichEditStringId.CloseButton);
			controls.Add(btnInsert);
			controls.Add(btnCancel);
		}
		protected override void PrepareChildControls() {
			base.PrepareChildControls();
			SearchTextBox.NullText = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_Find) + "...";
			// The list is rebuilt from the control's current merge field names each time the child
			// controls are prepared.
			DevExpress.XtraRichEdit.API.Native.MergeFieldName[] fieldNames = RichEdit.GetMergeFieldNames();
			// Each item shows the field's DisplayName but carries its Name as the value.
			for (int i = 0; i < fieldNames.Length; i++)
				FieldsListBox.Items.Add(fieldNames[i].DisplayName, fieldNames[i].Name);
			// If any fields exist, the first one is preselected; with zero fields, the empty list
			// is disabled on the client instead.
			if (fieldNames.Length > 0)
				FieldsListBox.SelectedIndex = 0;
			else
				FieldsListBox.ClientEnabled = false;
		}
		protected override void Localize() {
			DialogsHelper.LocalizeField(MainFormLayout, "TxbSearch", ASPxRichEditStringId.InsertMergeField_Fields, "");
		}
		protected override string GetDialogCssClassName() {
			return "dxreDlgInsertMergeFieldForm";
		}
	}
}
