/*
 * Builds the content of a dialog for inserting table cells. The dialog holds a single radio button
 * list offering four localized ways to insert cells, with the first one preselected.
 */
using System;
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
	partial class InsertTableCellsForm {
		protected ASPxRadioButtonList CellOperationList { get; private set; }
		protected override void PopulateContentGroup(LayoutGroup group) {
			// The item's caption is placed below the radio button list rather than to its left.
			CellOperationList = DialogsHelper.CreateEditor<ASPxRadioButtonList>(group.Items, "RblCellOperation", "dx-justification", LayoutItemCaptionLocation.Bottom, 1, true, false, Editors);
		}
		protected override void PrepareChildControls() {
			base.PrepareChildControls();
			// The integer values follow the order the items are added: 0 shifts cells right, 1
			// shifts cells down, 2 inserts an entire row and 3 inserts an entire column.
			CellOperationList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertCells_ShiftCellsRight), 0);
			CellOperationList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertCells_ShiftCellsDown), 1);
			CellOperationList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertCells_InsertEntireRow), 2);
			CellOperationList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertCells_InsertEntireColumn), 3);
			// Setting ValueType to int makes the selected value read as one of the integers 0 to
			// 3.
			CellOperationList.ValueType = typeof(int);
			CellOperationList.SelectedIndex = 0;
			// The list's own border is removed, so it is drawn without a frame.
			CellOperationList.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
		}
		protected override string GetDialogCssClassName() {
			return "dxreDlgTableCellsForm";
		}
	}
}
