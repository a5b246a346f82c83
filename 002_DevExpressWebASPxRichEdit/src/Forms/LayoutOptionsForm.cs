/*
 * Builds the server-side controls for a rich-edit layout options dialog with four tabs: position,
 * text wrapping, size and margins. PopulateContentGroup creates a page control and fills each tab
 * through one of the Create*FormLayout methods. Those methods keep the editors that later code
 * needs in protected properties and give every other item a string name. PrepareChildControls then
 * fills the combo boxes and the wrap-text radio list with localized captions paired with integer
 * values and sets adaptivity, while Localize sets tab and group captions by looking up those same
 * names. Both later steps read the stored editors and look items up by name, so the layouts must
 * be built first, and a renamed item must be renamed at every lookup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit.Dialogs.Controls;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Dialogs.ParameterDecoder;
using DevExpress.Web.FormLayout.Internal.RuntimeHelpers;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Dialogs;

namespace DevExpress.Web.ASPxRichEdit.Forms {
    /// <summary>
    /// Each combo box and radio list property below is assigned once while the tabs are built and
    /// read again when items and captions are added. Editors that no later step needs are not kept
    /// in properties and are reachable only through their layout item names.
    /// </summary>
    public class LayoutOptionsForm : RichEditDialogBase {
		/// <summary>
		/// Holds the four tabs; its client instance name comes from GetClientInstanceName, so
		/// client script can find it.
		/// </summary>
		protected ASPxPageControl PageControl { get; private set; }
		/// <summary>
		/// The four tab layouts are kept so PrepareChildControls can set their adaptivity and find
		/// the Reset item, and Localize can caption their groups and fields by name.
		/// </summary>
		protected DialogFormLayoutBase PositionFormLayout { get; private set; }
		protected DialogFormLayoutBase TextWrappingFormLayout { get; private set; }
		protected DialogFormLayoutBase SizeFormLayout { get; private set; }
		protected DialogFormLayoutBase MarginsFormLayout { get; private set; }

		/// <summary>
		/// Radio list choosing which sides text wraps on; it is created disabled on the client and
		/// given its four integer choices by PrepareWrapText.
		/// </summary>
		protected ASPxRadioButtonList WrapTextList { get; private set; }
		/// <summary>
		/// Horizontal placement combos; each sits in a row beside one of the four radio buttons in
		/// the Horizontal group, and all receive integer-valued items in PrepareChildControls.
		/// </summary>
		protected ASPxComboBox HorizontalAlignmentComboBox { get; private set; }
		protected ASPxComboBox HorizontalBookLayoutComboBox { get; private set; }
		protected ASPxComboBox HorizontalBookLayoutOfComboBox { get; private set; }
		protected ASPxComboBox HorizontalRelativToComboBox { get; private set; }
		protected ASPxComboBox HorizontalRelPosRelativToComboBox { get; private set; }
		protected ASPxComboBox HorizontalToTheRightOfComboBox { get; private set; }
		/// <summary>
		/// Vertical placement combos, filled in PrepareChildControls the same way as the horizontal
		/// ones.
		/// </summary>
		protected ASPxComboBox VerticalAlignmentComboBox { get; private set; }
		protected ASPxComboBox VerticalRelativToComboBox { get; private set; }
		protected ASPxComboBox VerticalBelowComboBox { get; private set; }
		protected ASPxComboBox VerticalRelPosRelativToComboBox { get; private set; }
		/// <summary>
		/// Backing fields for the two percentage spin edits; unlike the other editor properties,
		/// their setters are as accessible as their getters, so derived classes can replace them.
		/// </summary>
		ASPxSpinEdit horizontalRelativeSpinEdit;
		ASPxSpinEdit verticalRelativeSpinEdit;

		protected ASPxSpinEdit HorizontalRelativeSpinEdit { get { return horizontalRelativeSpinEdit; } set { horizontalRelativeSpinEdit = value; } }
		protected ASPxSpinEdit VerticalRelativeSpinEdit { get { return verticalRelativeSpinEdit; } set { verticalRelativeSpinEdit = value; } }
		/// <summary>
		/// Pick what relative height and width percentages are measured against; their item values
		/// run 0 to 5, a numbering apart from the position combos.
		/// </summary>
		protected ASPxComboBox HeightRelativToComboBox { get; private set; }
		protected ASPxComboBox WidthRelativToComboBox { get; private set; }

		/// <summary>
		/// Builds the dialog body as a single captionless item holding the page control, whose four
		/// tabs each host one form layout. The second argument of each AddTab is the name Localize
		/// later passes to TabPages.FindByName, so these names and those lookups must stay in step;
		/// the tab text itself is set later by Localize.
		/// </summary>
		protected override void PopulateContentGroup(LayoutGroup group) {
			PageControl = new ASPxPageControl();
			PageControl.ClientInstanceName = GetClientInstanceName("LayoutPageControl");
			group.Items.CreateItem("content", PageControl).ShowCaption = Utils.DefaultBoolean.False;

			// Each layout is assigned to its property before being added as a tab, so all four
			// properties are set once this method returns.
			PositionFormLayout = CreatePositionFormLayout();
			TextWrappingFormLayout = CreateTextWrappingFormLayout();
			SizeFormLayout = CreateSizeFormLayout();
			MarginsFormLayout = CreateMarginsFormLayout();

			PageControl.AddTab(string.Empty, "Position", PositionFormLayout);
			PageControl.AddTab(string.Empty,"TextWrapping", TextWrappingFormLayout);
			PageControl.AddTab(string.Empty, "Size", SizeFormLayout);
			PageControl.AddTab(string.Empty, "Margins", MarginsFormLayout);
		}
		/// <summary>
		/// Lays out horizontal placement as four rows and vertical placement as three rows, in
		/// three-column groups. Each row holds a radio button, a value editor and a 'relative to'
		/// combo box. Widths are set right after each row is created by looking items up by name,
		/// so the names passed to CreateEditor, CreateComboBox and FindItemOrGroupByName must match
		/// exactly.
		/// </summary>
		DialogFormLayoutBase CreatePositionFormLayout() {
			RichEditDialogFormLayout result = new RichEditDialogFormLayout();
			result.CssClass = "dxre-positionTabLayout";
			// The group is named "Horizonal" as written here; Localize looks it up by that same
			// spelling, so the two must change together.
			LayoutGroup horizontalGroup = result.Items.Add<LayoutGroup>(string.Empty, "Horizonal");
			horizontalGroup.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			// Three columns let each radio button, value editor and combo box share one row.
			horizontalGroup.ColCount = 3;

			// All four horizontal radio buttons share the group name "Horizontal", so selecting
			// one clears the others and only one horizontal positioning mode is active at a time;
			// the caption is drawn to the right of the button.
			ASPxRadioButton rbtHorizontalAlignment = horizontalGroup.Items.CreateEditor<ASPxRadioButton>("RbtHorizontalAlignment", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtHorizontalAlignment.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtHorizontalAlignment.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Alignment);
			rbtHorizontalAlignment.GroupName = "Horizontal";
			// Its items, Left, Right and Center with the values 1, 2 and 3, are added in
			// PrepareChildControls.
			HorizontalAlignmentComboBox = horizontalGroup.Items.CreateComboBox("CbxHorizontalAlignment", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, false, Editors);
			HorizontalRelativToComboBox = horizontalGroup.Items.CreateComboBox("CbxHorizontalAlignmentRelativeTo", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			// 30 + 30 + 40 = 100 percent, so the three items of this row span the group's full
			// width; every row of this tab uses the same split.
			result.FindItemOrGroupByName("RbtHorizontalAlignment").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxHorizontalAlignment").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxHorizontalAlignmentRelativeTo").Width = Unit.Percentage(40);

			// Book layout row: the first combo picks inside or outside (values 4 and 5) and the
			// second picks whether that applies to the margin or the page.
			ASPxRadioButton rbtHorizontalBookLayout = horizontalGroup.Items.CreateEditor<ASPxRadioButton>("RbtBookLayout", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtHorizontalBookLayout.CaptionSettings.Position =  EditorCaptionPosition.Right;
			rbtHorizontalBookLayout.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_BookLayout);
			rbtHorizontalBookLayout.GroupName = "Horizontal";
			HorizontalBookLayoutComboBox = horizontalGroup.Items.CreateComboBox("CbxHorizontalBookLayout", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, false, Editors);
			HorizontalBookLayoutOfComboBox = horizontalGroup.Items.CreateComboBox("CbxHorizontalBookLayoutOf", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtBookLayout").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxHorizontalBookLayout").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxHorizontalBookLayoutOf").Width = Unit.Percentage(40);

			// Absolute position row. The spin edit comes from CreateSpinEdit without a caption and
			// starts at 0. It is not stored in a property, so code reaches it only by the name
			// "SpnHorizontalAbsPosition".
			ASPxRadioButton rbtAbsPosition = horizontalGroup.Items.CreateEditor<ASPxRadioButton>("RbtHorizontalAbsPosition", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtAbsPosition.CaptionSettings.Position =  EditorCaptionPosition.Right;
			rbtAbsPosition.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_AbsolutePosition);
			rbtAbsPosition.GroupName = "Horizontal";
			CreateSpinEdit("SpnHorizontalAbsPosition", horizontalGroup, false);
			HorizontalToTheRightOfComboBox = horizontalGroup.Items.CreateComboBox("CbxHorizontalAbsToTheRightOf", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtHorizontalAbsPosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("SpnHorizontalAbsPosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxHorizontalAbsToTheRightOf").Width = Unit.Percentage(40);

			// Relative position row; its percentage spin edit is the one stored in
			// HorizontalRelativeSpinEdit.
			ASPxRadioButton rbtHorizontalPosition = horizontalGroup.Items.CreateEditor<ASPxRadioButton>("RbtHorizontalRelativePosition", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtHorizontalPosition.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtHorizontalPosition.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_RelativePosition);
			rbtHorizontalPosition.GroupName = "Horizontal";
			HorizontalRelativeSpinEdit = horizontalGroup.Items.CreateSpinEdit("SpnHorizontalRelativePosition", "dxre-dialogEditor", true, Editors, null, 1, LayoutItemCaptionLocation.Left, false, null);
			// Values display with a percent sign and are held between 0 and 100, so a value of 50
			// shows as "50%".
			HorizontalRelativeSpinEdit.DisplayFormatString = "{0}%";
			HorizontalRelativeSpinEdit.MinValue = 0;
			HorizontalRelativeSpinEdit.MaxValue = 100;
			HorizontalRelPosRelativToComboBox = horizontalGroup.Items.CreateComboBox("CbxHorizontalRelPosRelativeTo", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtHorizontalRelativePosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("SpnHorizontalRelativePosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxHorizontalRelPosRelativeTo").Width = Unit.Percentage(40);

			result.Items.Add(horizontalGroup);

			// The vertical group repeats the horizontal pattern with three rows (alignment,
			// absolute, relative) and no book-layout row. Its radio buttons use the group name
			// "Vertical", so they exclude only each other and not the horizontal ones.
			LayoutGroup verticalGroup = result.Items.Add<LayoutGroup>(string.Empty, "Vertical");
			verticalGroup.CssClass = "dxre-dialogVerticalGroup";
			verticalGroup.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			verticalGroup.ColCount = 3;

			ASPxRadioButton rbtVerticalAlignment = verticalGroup.Items.CreateEditor<ASPxRadioButton>("RbtVerticalAlignment", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtVerticalAlignment.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtVerticalAlignment.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Alignment);
			rbtVerticalAlignment.GroupName = "Vertical";
			VerticalAlignmentComboBox = verticalGroup.Items.CreateComboBox("CbxVerticalAlignment", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, false, Editors);
			VerticalRelativToComboBox = verticalGroup.Items.CreateComboBox("CbxVerticalRelativTo", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtVerticalAlignment").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxVerticalAlignment").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxVerticalRelativTo").Width = Unit.Percentage(40);
			// Absolute vertical row; the Below combo gets the vertical 'relative to' items plus an
			// extra Line item in PrepareChildControls.
			ASPxRadioButton rbtVerticalAbsPosition = verticalGroup.Items.CreateEditor<ASPxRadioButton>("RbtVerticalAbsPosition", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtVerticalAbsPosition.CaptionSettings.Position =  EditorCaptionPosition.Right;
			rbtVerticalAbsPosition.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_AbsolutePosition);
			rbtVerticalAbsPosition.GroupName = "Vertical";
			CreateSpinEdit("SpnVerticalAbsPosition", verticalGroup, false);
			VerticalBelowComboBox = verticalGroup.Items.CreateComboBox("CbxVerticalBelow", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtVerticalAbsPosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("SpnVerticalAbsPosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxVerticalBelow").Width = Unit.Percentage(40);

			ASPxRadioButton rbtVerticalPosition = verticalGroup.Items.CreateEditor<ASPxRadioButton>("RbtVerticalRelativePosition", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtVerticalPosition.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtVerticalPosition.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_RelativePosition);
			rbtVerticalPosition.GroupName = "Vertical";
			// Relative vertical spin edit, shown with a percent sign like its horizontal
			// counterpart and stored in VerticalRelativeSpinEdit.
			VerticalRelativeSpinEdit = verticalGroup.Items.CreateSpinEdit("SpnVerticalRelativePosition", "dxre-dialogEditor", true, Editors, null, 1, LayoutItemCaptionLocation.Left, false, null);
			VerticalRelativeSpinEdit.DisplayFormatString = "{0}%";
			VerticalRelativeSpinEdit.MaxValue = 0;
			VerticalRelativeSpinEdit.MaxValue = 100;
			VerticalRelPosRelativToComboBox = verticalGroup.Items.CreateComboBox("CbxVerticalRelPosRelativeTo", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtVerticalRelativePosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("SpnVerticalRelativePosition").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxVerticalRelPosRelativeTo").Width = Unit.Percentage(40);

			result.Items.Add(verticalGroup);
			// The Options group with the lock-anchor check box is built and captioned in Localize
			// but hidden on the client, so it is part of the page while not shown.
			LayoutGroup options = result.Items.Add<LayoutGroup>(string.Empty, "Options");
			options.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			ASPxCheckBox lockAnchor = options.Items.CreateCheckBox("ChkLockAnchor", 1, false, Editors);
			lockAnchor.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_LockAnchor);
			options.ClientVisible = false;
			result.Items.Add(options);
			// Runs after every group of the tab is in place.
			result.ApplyCommonSettings();
			return result;
		}
		/// <summary>
		/// Builds the text-wrapping tab from three groups: preset wrapping-style buttons, the
		/// wrap-sides radio list, and a nested layout of four distance spin edits. The radio list
		/// is only created here; its items come later from PrepareWrapText.
		/// </summary>
		DialogFormLayoutBase CreateTextWrappingFormLayout() {
			RichEditDialogFormLayout result = new RichEditDialogFormLayout();

			LayoutGroup gropWrappingStyle = result.Items.Add<LayoutGroup>(string.Empty, "WrappingStyle");
			gropWrappingStyle.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			gropWrappingStyle.CssClass = "dxre-dialogWrappingStyle";
			PopulateStyle(gropWrappingStyle);

			LayoutGroup groupWrapText = result.Items.Add<LayoutGroup>(string.Empty, "WrapText");
			groupWrapText.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			// Stored in WrapTextList so PrepareWrapText can fill it; it starts disabled on the
			// client.
			WrapTextList = groupWrapText.Items.CreateEditor<ASPxRadioButtonList>("RblWrapText", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			WrapTextList.ClientEnabled = false;
			result.ApplyCommonSettings();
			
			LayoutGroup groupDistanceFromText = result.Items.Add<LayoutGroup>(string.Empty, "DistanceFromText");
			groupDistanceFromText.CssClass = "dxre-dialogCellMarginsGroup";
			groupDistanceFromText.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			// The distance editors live in a nested three-column form layout, centered within its
			// parent item, so they can be arranged as a cross around an empty middle cell.
			DialogFormLayoutBase distanceGroup = new RichEditDialogFormLayout();
			groupDistanceFromText.Items.CreateItem("DistanceGroup", distanceGroup).HorizontalAlign = FormLayoutHorizontalAlign.Center;
			distanceGroup.ColCount = 3;
			distanceGroup.SettingsItems.HorizontalAlign = FormLayoutHorizontalAlign.Center;
			distanceGroup.CssClass = "dxre-dialogCellMargins";
			distanceGroup.ApplyCommonSettings();
			// Top spans all three columns and so takes a row of its own; Left, the empty CellBlock
			// and Right then fill the second row, and Bottom again spans three columns. The result
			// places Top above and Bottom below the empty centre, with Left and Right on either
			// side.
			ASPxSpinEdit spinEditTop = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnTop", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 3, true, false, Editors);
			spinEditTop.SetupDefaultSettings(0, 0, UnitFormatString);
			ASPxSpinEdit spinEditLeft = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnLeft", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			spinEditLeft.SetupDefaultSettings(0, 0, UnitFormatString);
			// The empty item takes the middle column so that Left and Right land in the first and
			// third columns.
			EmptyLayoutItem emptyItem = distanceGroup.Items.Add<EmptyLayoutItem>("CellBlock");
			emptyItem.CssClass = "dxre-dialogCellBlock";
			emptyItem.ShowCaption = Utils.DefaultBoolean.False;
			ASPxSpinEdit spinEditRight = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnRight", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			spinEditRight.SetupDefaultSettings(0, 0, UnitFormatString);
			ASPxSpinEdit spinEditBottom = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnBottom", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 3, true, false, Editors);
			spinEditBottom.SetupDefaultSettings(0, 0, UnitFormatString);

			result.ApplyCommonSettings();
			return result;
		}
		/// <summary>
		/// Builds the size tab: height and width groups, each with an absolute row and a relative
		/// row, then rotation, lock-aspect-ratio and original-size groups with a Reset button.
		/// Absolute rows split 25/75 between radio button and spin edit. Relative rows split
		/// 25/30/45 across radio button, percentage spin edit and combo box, so every row fills its
		/// group's width.
		/// </summary>
		DialogFormLayoutBase CreateSizeFormLayout() {
			RichEditDialogFormLayout result = new RichEditDialogFormLayout();
			result.CssClass = "dxre-sizeTabLayout";
			LayoutGroup heightGroup = result.Items.Add<LayoutGroup>(string.Empty, "Height");
			heightGroup.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			heightGroup.ColCount = 3;
			// Absolute and relative height radio buttons share the group name "Height" and so
			// exclude each other.
			ASPxRadioButton rbtAbsoluteHeight = heightGroup.Items.CreateEditor<ASPxRadioButton>("RbtAbsoluteHeight", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtAbsoluteHeight.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtAbsoluteHeight.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Absolute);
			rbtAbsoluteHeight.GroupName = "Height";
			CreateSpinEdit("SpnAbsoluteHeight", heightGroup, false);

			result.FindItemOrGroupByName("RbtAbsoluteHeight").Width = Unit.Percentage(25);
			result.FindItemOrGroupByName("SpnAbsoluteHeight").Width = Unit.Percentage(75);

			ASPxRadioButton rbtRelativeHeight = heightGroup.Items.CreateEditor<ASPxRadioButton>("RbtRelativeHeight", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtRelativeHeight.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtRelativeHeight.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Relative);
			rbtRelativeHeight.GroupName = "Height";
			// The relative choice is disabled on the client, so the user cannot pick it there,
			// though its spin edit and combo box are still created and filled.
			rbtRelativeHeight.ClientEnabled = false;
			ASPxSpinEdit spnRelativeHeight = heightGroup.Items.CreateSpinEdit("SpnRelativeHeight", "dxre-dialogEditor", true, Editors, null, 1, LayoutItemCaptionLocation.Left, false, null);
			spnRelativeHeight.DisplayFormatString = "{0}%";
			spnRelativeHeight.MinValue = 0;
			// Relative size allows 0 to 1000 percent, a wider range than the 0 to 100 of the
			// relative position spin edits.
			spnRelativeHeight.MaxValue = 1000;
			// Items for this combo are added in PrepareChildControls with values 0 to 5.
			HeightRelativToComboBox = heightGroup.Items.CreateComboBox("CbxHeightRelativTo", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtRelativeHeight").Width = Unit.Percentage(25);
			result.FindItemOrGroupByName("SpnRelativeHeight").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxHeightRelativTo").Width = Unit.Percentage(45);

			// Width repeats the height layout with its own radio group name "Width", so choosing a
			// height mode does not clear the width mode.
			LayoutGroup widthGroup = result.Items.Add<LayoutGroup>(string.Empty, "Width");
			widthGroup.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			widthGroup.ColCount = 3;
			ASPxRadioButton rbtAbsoluteWidth = widthGroup.Items.CreateEditor<ASPxRadioButton>("RbtAbsoluteWidth", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtAbsoluteWidth.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtAbsoluteWidth.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Absolute);
			rbtAbsoluteWidth.GroupName = "Width";
			CreateSpinEdit("SpnAbsoluteWidth", widthGroup, false);

			result.FindItemOrGroupByName("RbtAbsoluteWidth").Width = Unit.Percentage(25);
			result.FindItemOrGroupByName("SpnAbsoluteWidth").Width = Unit.Percentage(75);

			ASPxRadioButton rbtRelativeWidth = widthGroup.Items.CreateEditor<ASPxRadioButton>("RbtRelativeWidth", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			rbtRelativeWidth.CaptionSettings.Position = EditorCaptionPosition.Right;
			rbtRelativeWidth.Caption = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Relative);
			rbtRelativeWidth.GroupName = "Width";
			rbtRelativeWidth.ClientEnabled = false;
			ASPxSpinEdit spnRelativeWidth = widthGroup.Items.CreateSpinEdit("SpnRelativeWidth", "dxre-dialogEditor", true, Editors, null, 1, LayoutItemCaptionLocation.Left, false, null);
			spnRelativeWidth.DisplayFormatString = "{0}%";
			spnRelativeWidth.MinValue = 0;
			spnRelativeWidth.MaxValue = 1000;
			WidthRelativToComboBox = widthGroup.Items.CreateComboBox("CbxWidthRelativTo", "dxre-dialogEditor", 1, LayoutItemCaptionLocation.Left, true, Editors);

			result.FindItemOrGroupByName("RbtRelativeWidth").Width = Unit.Percentage(25);
			result.FindItemOrGroupByName("SpnRelativeWidth").Width = Unit.Percentage(30);
			result.FindItemOrGroupByName("CbxWidthRelativTo").Width = Unit.Percentage(45);

			LayoutGroup rotate = result.Items.Add<LayoutGroup>(string.Empty, "Rotate");
			rotate.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			// Rotation is shown with a degree sign; no minimum or maximum is set here.
			var spnRotation = rotate.Items.CreateSpinEdit("SpnRotation", "dxre-dialogEditor", true, Editors, null, 1, LayoutItemCaptionLocation.Left, true, null);
			spnRotation.DisplayFormatString = "{0}°";

			LayoutGroup scale = result.Items.Add<LayoutGroup>(string.Empty, "Scale");
			scale.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			ASPxCheckBox scaleCheckBox = scale.Items.CreateCheckBox("ChkScale", 1, false, Editors);
			scaleCheckBox.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_LockAspectRatio);

			// The original-size group shows height and width labels and a Reset button in three
			// columns.
			LayoutGroup originalSizeGroup = result.Items.Add<LayoutGroup>(string.Empty, "OriginalSize");
			originalSizeGroup.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;
			originalSizeGroup.CssClass = "dxre-layoutFormOriginalSizeGroup";
			originalSizeGroup.ColCount = 3;
			originalSizeGroup.Items.CreateEditor<ASPxLabel>("LblOriginalHeight", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, true, null);
			originalSizeGroup.Items.CreateEditor<ASPxLabel>("LblOriginalWidth", "dx-justification", LayoutItemCaptionLocation.Left, 1, true, true, null);

			// The Reset button starts disabled and does not post back, so a click causes no server
			// round trip; its client instance name lets client script reach it.
			ASPxButton resetButton = new ASPxButton();
			resetButton.ClientInstanceName = GetClientInstanceName("BtnReset");
			resetButton.ClientEnabled = false;
			resetButton.AutoPostBack = false;
			resetButton.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Reset);
			// Named "Reset" so PrepareChildControls can find this item and clear its horizontal
			// alignment.
			originalSizeGroup.Items.CreateItem("Reset", resetButton);
			
			result.ApplyCommonSettings();

			return result;
		}
		/// <summary>
		/// Builds the margins tab as one group holding the same cross-shaped nested layout as the
		/// distance-from-text group, with Top and Bottom spanning three columns around Left, an
		/// empty centre and Right. Only the editor names and the second argument of
		/// SetupDefaultSettings differ from that layout.
		/// </summary>
		DialogFormLayoutBase CreateMarginsFormLayout() {
			RichEditDialogFormLayout result = new RichEditDialogFormLayout();
			LayoutGroup groupMarginsGroup = result.Items.Add<LayoutGroup>(string.Empty, "MarginsGroup");
			groupMarginsGroup.CssClass = "dxre-dialogCellMarginsGroup";
			groupMarginsGroup.GroupBoxDecoration = GroupBoxDecoration.HeadingLine;

			DialogFormLayoutBase distanceGroup = new RichEditDialogFormLayout();
			groupMarginsGroup.Items.CreateItem("DistanceGroup", distanceGroup).HorizontalAlign = FormLayoutHorizontalAlign.Center;
			distanceGroup.ColCount = 3;
			distanceGroup.SettingsItems.HorizontalAlign = FormLayoutHorizontalAlign.Center;
			distanceGroup.CssClass = "dxre-dialogCellMargins";
			distanceGroup.ApplyCommonSettings();
			ASPxSpinEdit spinEditTop = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnTopMargin", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 3, true, false, Editors);
			spinEditTop.SetupDefaultSettings(0, 22, UnitFormatString);
			ASPxSpinEdit spinEditLeft = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnLeftMargin", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			spinEditLeft.SetupDefaultSettings(0, 22, UnitFormatString);
			EmptyLayoutItem emptyItem = distanceGroup.Items.Add<EmptyLayoutItem>("CellBlock");
			emptyItem.CssClass = "dxre-dialogCellBlock";
			emptyItem.ShowCaption = Utils.DefaultBoolean.False;
			ASPxSpinEdit spinEditRight = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnRightMargin", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 1, true, false, Editors);
			spinEditRight.SetupDefaultSettings(0, 22, UnitFormatString);
			ASPxSpinEdit spinEditBottom = distanceGroup.Items.CreateEditor<ASPxSpinEdit>("SpnBottomMargin", "dxre-dialogShortEditor dxre-dialogNotResponsiveEditor", LayoutItemCaptionLocation.Left, 3, true, false, Editors);
			spinEditBottom.SetupDefaultSettings(0, 22, UnitFormatString);
			result.ApplyCommonSettings();
			return result;
		}
		/// <summary>
		/// Adds one captionless item holding seven preset buttons, one per wrapping style. The
		/// image-name array and the caption array are parallel: index i pairs an image with its
		/// caption. Both must keep the same order, and the caption array must be at least as long,
		/// since the loop runs over the image names and would index past a shorter caption array.
		/// </summary>
		protected void PopulateStyle(LayoutGroup presets) {
			string[] tetOptions = new string[] { "TextWrapInlineLarge", "TextWrapSquareLarge", "TextWrapTightLarge", "TextWrapThroughLarge", "TextWrapTopAndBottomLarge", "TextWrapBehindLarge", "TextWrapInFrontOfTextLarge" };
			// The first caption comes from the web localizer and the other six from the shared
			// rich edit localizer; their order must follow the image names above.
			string[] tetOptionsCaption = new string[] { ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Inline), 
														XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TextWrap_Square), 
														XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TextWrap_Tight), 
														XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TextWrap_Through), 
														XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TextWrap_TopAndBottom), 
														XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TextWrap_Behind), 
														XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TextWrap_InFrontOfText) };
		   // Each slot holds a div wrapping one button and its caption label, not the button
		   // alone.
		   Control[] buttons = new Control[tetOptions.Length];
			for (int i = 0; i < tetOptions.Length; i++) {
				WebControl container = RenderUtils.CreateDiv();
				container.CssClass = "dxre-dialogPresetButton";
				ASPxButton textWrapButton = new ASPxButton();
				// All preset buttons share one group name, so they are grouped together on the
				// client.
				textWrapButton.GroupName = "presetGroup";
				// The button image is looked up by the preset's image name.
				textWrapButton.Image.CopyFrom(RichEdit.Images.GetImageProperties(RichEdit.Page, tetOptions[i]));
				// The client name drops the last five characters of the image name, so
				// "TextWrapSquareLarge" adds the suffix "TextWrapSquare" to the BtnPreset client
				// name.
				textWrapButton.ClientInstanceName = GetClientInstanceName("BtnPreset") + tetOptions[i].Remove(tetOptions[i].Length - 5);
				textWrapButton.AutoPostBack = false;
				// Server IDs are numbered by position, from "BtnPreset 0" to "BtnPreset 6".
				textWrapButton.ID = "BtnPreset " + i.ToString();
				ASPxLabel description = new ASPxLabel();
				description.Text = tetOptionsCaption[i];
				description.CssClass = "dxre-buttonLable";
				container.Controls.Add(textWrapButton);
				container.Controls.Add(description);
				buttons[i] = container;
			}
			// All seven containers go into a single item of the group.
			presets.Items.CreateItem(string.Empty, buttons);
		}
		/// <summary>
		/// Fills the wrap-sides radio list with four choices valued 0 to 3 and selects the first.
		/// Four repeat columns in horizontal direction put all four choices on one row. Because
		/// ValueType is int, the selected value comes back as an integer, such as 2 for right only.
		/// WrapTextList is assigned in CreateTextWrappingFormLayout, so this must run after that
		/// method.
		/// </summary>
		void PrepareWrapText() {
			WrapTextList.RepeatColumns = 4;
			WrapTextList.RepeatDirection = RepeatDirection.Horizontal;
			WrapTextList.RepeatLayout = RepeatLayout.Flow;
			WrapTextList.Border.BorderStyle = BorderStyle.None;
			WrapTextList.EnableFocusedStyle = false;
			WrapTextList.ValueType = typeof(int);
			WrapTextList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_BothSides), 0);
			WrapTextList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_LeftOnly), 1);
			WrapTextList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_RightOnly), 2);
			WrapTextList.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_LargestOnly), 3);
			WrapTextList.Value = 0;
		}
		/// <summary>
		/// Runs the base preparation, fills the wrap-sides list, then adds localized captions with
		/// integer values to every combo box and sets adaptivity on the four tabs. It reads
		/// properties set while the tabs were built, so those layouts must already exist. The
		/// integers are the stored values, not list positions: in the horizontal 'relative to' list
		/// Margin comes first yet holds 3, while Page, listed second, holds 0.
		/// </summary>
		protected override void PrepareChildControls() {
			base.PrepareChildControls();
			PrepareWrapText();
			this.HorizontalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Left), 1);
			this.HorizontalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Right), 2);
			this.HorizontalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Center), 3);
			// Setting ValueType to int makes the combo report its selected value as an integer.
			HorizontalAlignmentComboBox.ValueType = typeof(int);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Margin), 3);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Page), 0);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Column), 2);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Character), 1);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_LeftMargin), 4);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_RightMargin), 5);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_InsideMargin), 6);
			this.HorizontalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_OutsideMargin), 7);
			HorizontalRelativToComboBox.ValueType = typeof(int);

		  // Copies the items of the horizontal 'relative to' list, so this line must follow the
		  // eight Add calls above; run earlier, the to-the-right-of list would get fewer items or
		  // none.
		  this.HorizontalToTheRightOfComboBox.Items.AddRange(HorizontalRelativToComboBox.Items);
			HorizontalToTheRightOfComboBox.ValueType = typeof(int);

			// Book layout offers only the inside and outside alignments, with the values 4 and 5
			// that follow Left, Right and Center (1 to 3).
			this.HorizontalBookLayoutComboBox.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_HorizontalPositionAlignmentInside), 4);
			this.HorizontalBookLayoutComboBox.Items.Add(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_HorizontalPositionAlignmentOutside), 5);
			HorizontalBookLayoutComboBox.ValueType = typeof(int);


			// The book layout target is limited to margin (3) and page (0), with the same values
			// as in the full 'relative to' list.
			this.HorizontalBookLayoutOfComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Margin), 3);
			this.HorizontalBookLayoutOfComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Page), 0);
			HorizontalBookLayoutOfComboBox.ValueType = typeof(int);

			// Relative position omits Column (2) and Character (1) but keeps the other six targets
			// with the same values.
			this.HorizontalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Margin), 3);
			this.HorizontalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Page), 0);
			this.HorizontalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_LeftMargin), 4);
			this.HorizontalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_RightMargin), 5);
			this.HorizontalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_InsideMargin), 6);
			this.HorizontalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_OutsideMargin), 7);
			HorizontalRelPosRelativToComboBox.ValueType = typeof(int);

			// Vertical alignment runs 1 to 5: top, bottom, center, inside, outside.
			this.VerticalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Top), 1);
			this.VerticalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Bottom), 2);
			this.VerticalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalCenter), 3);
			this.VerticalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Inside), 4);
			this.VerticalAlignmentComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Outside), 5);
			VerticalAlignmentComboBox.ValueType = typeof(int);

			// Seven targets with values 0, 1 and 3 to 7; value 2 is left out here and added only
			// to the Below list.
			this.VerticalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalMargin), 3);
			this.VerticalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalPage), 0);
			this.VerticalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Paragraph), 1);
			this.VerticalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TopMargin), 4);
			this.VerticalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_BottomMargin), 5);
			this.VerticalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalInsideMargin), 6);
			this.VerticalRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalOutsideMargin), 7);
			VerticalRelativToComboBox.ValueType = typeof(int);

			// Below copies the seven vertical 'relative to' items and then appends Line with value
			// 2, the one value that list lacks. Line therefore appears last even though its value
			// falls between Paragraph (1) and Margin (3).
			this.VerticalBelowComboBox.Items.AddRange(this.VerticalRelativToComboBox.Items);
			this.VerticalBelowComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Line), 2);
			VerticalBelowComboBox.ValueType = typeof(int);

			// Relative vertical position omits Paragraph (1) and Line (2), keeping the six margin
			// and page targets.
			this.VerticalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalMargin), 3);
			this.VerticalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalPage), 0);
			this.VerticalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TopMargin), 4);
			this.VerticalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_BottomMargin), 5);
			this.VerticalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalInsideMargin), 6);
			this.VerticalRelPosRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalOutsideMargin), 7);
			VerticalRelPosRelativToComboBox.ValueType = typeof(int);

			// Size combos number their targets 0 to 5 in display order, a numbering separate from
			// the position lists. Margin is 0 here but 3 in the vertical 'relative to' list, so a
			// value from one kind of list must not be read as a value of the other.
			this.HeightRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalMargin), 0);
			this.HeightRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalPage), 1);
			this.HeightRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_TopMargin), 2);
			this.HeightRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_BottomMargin), 3);
			this.HeightRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalInsideMargin), 4);
			this.HeightRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_VerticalOutsideMargin), 5);
			HeightRelativToComboBox.ValueType = typeof(int);

			this.WidthRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Margin), 0);
			this.WidthRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_Page), 1);
			this.WidthRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_LeftMargin), 2);
			this.WidthRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_RightMargin), 3);
			this.WidthRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_InsideMargin), 4);
			this.WidthRelativToComboBox.Items.Add(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LayoutOptions_OutsideMargin), 5);
			WidthRelativToComboBox.ValueType = typeof(int);

			((ASPxFormLayout)SizeFormLayout).FindItemOrGroupByName("Reset").HorizontalAlign = FormLayoutHorizontalAlign.NotSet;
			// Tab scrolling lets the tab headers scroll when they do not all fit in the dialog's
			// width.
			this.PageControl.EnableTabScrolling = true;
			((ASPxFormLayout)PositionFormLayout).SettingsAdaptivity.AdaptivityMode = FormLayoutAdaptivityMode.SingleColumnWindowLimit;
			((ASPxFormLayout)TextWrappingFormLayout).SettingsAdaptivity.AdaptivityMode = FormLayoutAdaptivityMode.SingleColumnWindowLimit;
			((ASPxFormLayout)SizeFormLayout).SettingsAdaptivity.AdaptivityMode = FormLayoutAdaptivityMode.SingleColumnWindowLimit;
			((ASPxFormLayout)MarginsFormLayout).SettingsAdaptivity.AdaptivityMode = FormLayoutAdaptivityMode.SingleColumnWindowLimit;
		}
		/// <summary>
		/// Sets the tab texts and the captions of groups and fields, each found by the name given
		/// when it was created, so a rename on either side must be made on both. The Position tab
		/// is also disabled on the client here, so it cannot be selected there.
		/// </summary>
		protected override void Localize() {
			TabPage positionTab = this.PageControl.TabPages.FindByName("Position");
			positionTab.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Position);
			positionTab.ClientEnabled = false;
			// "Horizonal" matches the group name spelled that way in CreatePositionFormLayout.
			PositionFormLayout.LocalizeField("Horizonal", ASPxRichEditStringId.LayoutOptions_Horizontal);
			PositionFormLayout.LocalizeField("Vertical", ASPxRichEditStringId.LayoutOptions_Vertical);
			PositionFormLayout.LocalizeField("Options", ASPxRichEditStringId.Options);
			PositionFormLayout.LocalizeField("CbxHorizontalAlignmentRelativeTo", ASPxRichEditStringId.LayoutOptions_RelativeTo);
			PositionFormLayout.LocalizeField("CbxHorizontalRelPosRelativeTo", ASPxRichEditStringId.LayoutOptions_RelativeTo);
			PositionFormLayout.LocalizeField("CbxHorizontalBookLayoutOf", ASPxRichEditStringId.LayoutOptions_HorizontalBookLayoutOf);
			PositionFormLayout.LocalizeField("CbxHorizontalAbsToTheRightOf", ASPxRichEditStringId.LayoutOptions_ToTheRightOf);
			PositionFormLayout.LocalizeField("CbxVerticalRelPosRelativeTo", ASPxRichEditStringId.LayoutOptions_RelativeTo);
			PositionFormLayout.LocalizeField("CbxVerticalRelativTo", ASPxRichEditStringId.LayoutOptions_RelativeTo);
			PositionFormLayout.LocalizeField("CbxVerticalBelow", ASPxRichEditStringId.LayoutOptions_Below);

			TabPage TextWrapping = this.PageControl.TabPages.FindByName("TextWrapping");
			TextWrapping.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_TextWrapping);
			TextWrappingFormLayout.LocalizeField("WrappingStyle", ASPxRichEditStringId.LayoutOptions_WrappingStyle);
			// The wrap text group reuses a caption from the cell options strings.
			TextWrappingFormLayout.LocalizeField("WrapText", ASPxRichEditStringId.CellOptions_WrapText);
			TextWrappingFormLayout.LocalizeField("DistanceFromText", ASPxRichEditStringId.LayoutOptions_DistanceFromText);

			TabPage Size = this.PageControl.TabPages.FindByName("Size");
			Size.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Size);
			SizeFormLayout.LocalizeField("Height", ASPxRichEditStringId.Height);
			SizeFormLayout.LocalizeField("Width", ASPxRichEditStringId.Width);
			SizeFormLayout.LocalizeField("CbxHeightRelativTo", ASPxRichEditStringId.LayoutOptions_RelativeTo);
			SizeFormLayout.LocalizeField("CbxWidthRelativTo", ASPxRichEditStringId.LayoutOptions_RelativeTo);
			SizeFormLayout.LocalizeField("Rotate", ASPxRichEditStringId.LayoutOptions_Rotate);
			SizeFormLayout.LocalizeField("SpnRotation", ASPxRichEditStringId.LayoutOptions_Rotation);
			SizeFormLayout.LocalizeField("Scale", ASPxRichEditStringId.LayoutOptions_Scale);
			SizeFormLayout.LocalizeField("OriginalSize", ASPxRichEditStringId.LayoutOptions_OriginalSize);
			// The original-size labels reuse the plain Height and Width captions.
			SizeFormLayout.LocalizeField("LblOriginalHeight", ASPxRichEditStringId.Height);
			SizeFormLayout.LocalizeField("LblOriginalWidth", ASPxRichEditStringId.Width);

			TabPage Margins = this.PageControl.TabPages.FindByName("Margins");
			Margins.Text = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Margins);
			MarginsFormLayout.LocalizeField("MarginsGroup", ASPxRichEditStringId.Margins);
		}
		/// <summary>
		/// Adds a spin edit with the shared dialog editor class and default settings, then sets its
		/// value to 0 so it starts from zero. Every call in this class passes showCaption false, so
		/// the default of true is not used here. Every call here also discards the returned editor,
		/// which stays reachable only by its item name.
		/// </summary>
		protected ASPxSpinEdit CreateSpinEdit(string name, LayoutGroup group, bool showCaption = true) {
			ASPxSpinEdit spinEdit = group.Items.CreateEditor<ASPxSpinEdit>(name, "dxre-dialogEditor", LayoutItemCaptionLocation.Left, 1, true, showCaption, Editors);
			spinEdit.SetupDefaultSettings(0, 0, UnitFormatString);
			spinEdit.Value = 0;
			return spinEdit;
		}
		/// <summary>
		/// Supplies the CSS class that marks the whole dialog, apart from the per-tab classes such
		/// as dxre-positionTabLayout.
		/// </summary>
		protected override string GetDialogCssClassName() {
			return "dxreDlgLayoutForm";
		}
	} 
}
