/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectTopRightAlignment,
 * with a localized caption and tooltip, access key "TR" and image "AlignFloatingObjectTopRight".
 * The base class applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopRightAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectTopRightAlignment; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentTopRight); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentTopRight_Description); } 
		}
		protected override string DefaultAccessKey { get { return "TR"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as
		/// "AlignFloatingObjectTopRightLarge".
		/// </summary>
		protected override string ImageName { get { return "AlignFloatingObjectTopRight"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectTopRightAlignmentCommand() {
		}
		public RERSetFloatingObjectTopRightAlignmentCommand(RibbonItemSize size) : base(size) {
		}
	}
}
