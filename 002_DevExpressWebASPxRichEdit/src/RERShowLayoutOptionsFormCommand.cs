/*
 * Defines the toggle item that sends RichEditClientCommand.ShowLayoutOptionsForm, with a localized
 * caption and tooltip, access key "L" and image "FloatingObjectLayoutOptions". The alignment and
 * text-wrap drop-downs both add it as their last item.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERShowLayoutOptionsFormCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.ShowLayoutOptionsForm; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_LayoutOptions_FloatingObject); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_LayoutOptions_FloatingObject_Description); } 
		}
		protected override string DefaultAccessKey { get { return "L"; } }
		protected override string ImageName { get { return "FloatingObjectLayoutOptions"; } }
		public RERShowLayoutOptionsFormCommand() {
			// BeginGroup is set in each constructor because the sized constructor chains to the
			// base class, not to this one. It sets the item apart from the entries added before
			// it.
			BeginGroup = true;
		}
		public RERShowLayoutOptionsFormCommand(RibbonItemSize size)
			: base(size) {
			BeginGroup = true;
		}
	}
}
