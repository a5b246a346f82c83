/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectTopLeftAlignment, with
 * a localized caption and tooltip, access key "TL" and image "AlignFloatingObjectTopLeft". The
 * base class applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopLeftAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectTopLeftAlignment; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentTopLeft); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentTopLeft_Description); } 
		}
		protected override string DefaultAccessKey { get { return "TL"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as
		/// "AlignFloatingObjectTopLeftLarge".
		/// </summary>
		protected override string ImageName { get { return "AlignFloatingObjectTopLeft"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectTopLeftAlignmentCommand() {
		}
		public RERSetFloatingObjectTopLeftAlignmentCommand(RibbonItemSize size) : base(size) {
		}
	}
}
