/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectTopCenterAlignment,
 * with a localized caption and tooltip, access key "TC" and image "AlignFloatingObjectTopCenter".
 * The base class applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopCenterAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectTopCenterAlignment; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentTopCenter); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentTopCenter_Description); } 
		}
		protected override string DefaultAccessKey { get { return "TC"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as
		/// "AlignFloatingObjectTopCenterLarge".
		/// </summary>
		protected override string ImageName { get { return "AlignFloatingObjectTopCenter"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectTopCenterAlignmentCommand() {
		}
		public RERSetFloatingObjectTopCenterAlignmentCommand(RibbonItemSize size) : base(size) {
		}
	}
}
