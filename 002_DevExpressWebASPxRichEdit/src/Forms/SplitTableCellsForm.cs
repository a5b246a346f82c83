/*
 * Builds the split-cells dialog: spin editors for the number of columns and rows, each with a
 * minimum of 1, then a blank line and a merge-cells check box. Localize finds the spin editors'
 * layout items by the names given at creation, so those names must match. It also reads
 * MergeCheckBox, which is only set in PopulateContentGroup.
 */
#region Using Directives

using System.Text;
using System.Web.UI;

using DevExpress.Web.Internal;
using RuntimeHelpers = DevExpress.Web.FormLayout.Internal.RuntimeHelpers;
using DevExpress.Web.ASPxRichEdit.Internal;
#endregion #SplitTableCellsFormUsings
#region #SplitTableCellsFormClass
namespace DevExpress.Web.ASPxRichEdit.Forms {
    public class SplitTableCellsForm : RichEditDialogBase {
        protected ASPxCheckBox MergeCheckBox { get; private set; }
        protected override void PopulateContentGroup(LayoutGroup group) {
            #region #SplitTableCells
            ASPxSpinEdit spnColumnsNumber = RuntimeHelpers.DialogsHelper.CreateSpinEdit(group.Items, "SpnColumnsNumber", "dxre-dialogEditor", true, Editors, null, 1, LayoutItemCaptionLocation.NotSet, true, null);
            spnColumnsNumber.ClientInstanceName = GetClientInstanceName("SpnColumnsNumber");
            // Only a lower bound is set, so a value of 0 columns or rows is rejected, but no upper
            // bound is applied here.
            spnColumnsNumber.MinValue = 1;
            ASPxSpinEdit spnRowsNumber = RuntimeHelpers.DialogsHelper.CreateSpinEdit(group.Items, "SpnRowsNumber", "dxre-dialogEditor", true, Editors, null, 1, LayoutItemCaptionLocation.NotSet, true, null);
            spnRowsNumber.ClientInstanceName = GetClientInstanceName("SpnRowsNumber");
            spnRowsNumber.MinValue = 1;
            // Blank row separating the count editors from the merge option.
            RichEditDialogsHelper.AddEmptyLine(group.Items);
            MergeCheckBox = RuntimeHelpers.DialogsHelper.CreateCheckBox(group.Items, "ChkMergeCells", 1, false, Editors);
            #endregion #SplitTableCells
        }
        protected override void Localize() {
            // The captions reuse the insert-table strings for column and row counts.
            RuntimeHelpers.DialogsHelper.LocalizeField(MainFormLayout, "SpnColumnsNumber", Localization.ASPxRichEditStringId.InsertTable_NumberOfColumns, "");
            RuntimeHelpers.DialogsHelper.LocalizeField(MainFormLayout, "SpnRowsNumber", Localization.ASPxRichEditStringId.InsertTable_NumberOfRows, "");
            // The check box text is set through the stored property instead of a name lookup.
            MergeCheckBox.Text = DevExpress.Web.ASPxRichEdit.Localization.ASPxRichEditLocalizer.GetString(Localization.ASPxRichEditStringId.SplitCells_MergeCells);
        }
        protected override string GetDialogCssClassName() {
            return "dxreDlgSplitTableCellsForm";
        }
    }
}
#endregion #SplitTableCellsFormClass
