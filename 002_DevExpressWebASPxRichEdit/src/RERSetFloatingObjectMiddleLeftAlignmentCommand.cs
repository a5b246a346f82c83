/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectMiddleLeftAlignment,
 * with a localized caption and tooltip, access key "ML" and image "AlignFloatingObjectMiddleLeft".
 * The base class applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectMiddleLeftAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectMiddleLeftAlignment; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentMiddleLeft); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectAlignmentMiddleLeft_Description); } 
		}
		protected override string DefaultAccessKey { get { return "ML"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as
		/// "AlignFloatingObjectMiddleLeftLarge".
		/// </summary>
		protected override string ImageName { get { return "AlignFloatingObjectMiddleLeft"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectMiddleLeftAlignmentCommand() {
		}
		public RERSetFloatingObjectMiddleLeftAlignmentCommand(RibbonItemSize size) : base(size) {
		}
	}
}
