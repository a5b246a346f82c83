/*
 * Renders the editor's quick-search bar as a div root holding a wrapper div, an inner panel, a
 * search text box and four buttons: previous, next, collapse and close. CreateControlHierarchy
 * builds these controls, and PrepareControlHierarchy then sets their IDs, images, CSS classes and
 * the panel style, so it depends on the build step. In design mode both steps return early, so the
 * child controls are never created and their properties stay null.
 */
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditQuickSearchControl : ASPxWebControlBase {
		public RichEditQuickSearchControl(ASPxRichEdit owner) {
			RichEdit = owner;
		}
		protected ASPxRichEdit RichEdit { get; private set; }
		protected WebControl QuickSearchPanelWrapper { get; private set; }
		protected WebControl QuickSearchPanel { get; private set; }
		protected ASPxButtonEdit SearchButtonEdit { get; private set; }
		protected ASPxButton PrevButton { get; private set; }
		protected ASPxButton NextButton { get; private set; }
		protected ASPxButton CollapseButton { get; private set; }
		protected ASPxButton CloseButton { get; private set; }
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			ID = "QS";
			CreateQuickSearchPanel();
		}
		protected void CreateQuickSearchPanel() {
			// PrepareControlHierarchy repeats this check, because otherwise it would work on
			// buttons that were never created.
			if(RichEdit.DesignMode)
				return;
			QuickSearchPanelWrapper = RenderUtils.CreateDiv();
			QuickSearchPanelWrapper.ID = "QSPW";
			QuickSearchPanel = RenderUtils.CreateDiv();
			SearchButtonEdit = new ASPxButtonEdit();
			SearchButtonEdit.ID = "QSPBE";
			// The placeholder text is the localized Find string followed by "...".
			SearchButtonEdit.NullText = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_Find) + "...";
			QuickSearchPanel.Controls.Add(SearchButtonEdit);
			PrevButton = new ASPxButton();
			NextButton = new ASPxButton();
			CollapseButton = new ASPxButton();
			CloseButton = new ASPxButton();
			// The buttons are added in previous, next, collapse, close order, which fixes their
			// order in the markup.
			QuickSearchPanel.Controls.Add(PrevButton);
			QuickSearchPanel.Controls.Add(NextButton);
			QuickSearchPanel.Controls.Add(CollapseButton);
			QuickSearchPanel.Controls.Add(CloseButton);
			QuickSearchPanelWrapper.Controls.Add(QuickSearchPanel);
			Controls.Add(QuickSearchPanelWrapper);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(RichEdit.DesignMode)
				return;
			PrepareButton(PrevButton, "QSPPrevBtn", "QuickSearchPrevButton");
			PrepareButton(NextButton, "QSPNextBtn", "QuickSearchNextButton");
			PrepareButton(CollapseButton, "QSPCollapseBtn", "QuickSearchCollapseButton");
			PrepareButton(CloseButton, "QSPCloseBtn", "QuickSearchCloseButton");
			// Of the four buttons, only the collapse button gets a tooltip here, the localized
			// advanced-find string.
			CollapseButton.ToolTip = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_AdvancedFind);
			RenderUtils.AppendDefaultDXClassName(this, "dxreQuickSearch");
			RenderUtils.AppendDefaultDXClassName(QuickSearchPanelWrapper, "dxreQuickSearchPanelWrapper");
			RenderUtils.AppendDefaultDXClassName(SearchButtonEdit, "dxreQuickSearchButtonEdit");
			RichEdit.Styles.GetQuickSearchPanelStyle().AssignToControl(QuickSearchPanel, true);
		}
		/// <summary>
		/// Sets the button's ID and copies the named image from the editor's image set for the
		/// current page. It also adds the shared button and hover classes and turns off postback,
		/// so a click does not post the page back.
		/// </summary>
		protected void PrepareButton(ASPxButton button, string id, string imageName) {
			button.ID = id;
			button.Image.CopyFrom(RichEdit.Images.GetImageProperties(RichEdit.Page, imageName));
			RenderUtils.AppendDefaultDXClassName(button, "dxreQuickSearchButton");
			button.HoverStyle.CssClass = "dxreQuickSearchButtonHover";
			button.AutoPostBack = false;
		}
		/// <summary>
		/// Together with HasRootTag returning true, this makes the control render its own div root.
		/// </summary>
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() {
			return true;
		}
	}
}
