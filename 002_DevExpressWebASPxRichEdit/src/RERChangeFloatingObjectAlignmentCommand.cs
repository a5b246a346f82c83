/*
 * Defines the ribbon drop-down that groups the floating-object alignment commands. It takes its
 * caption and tooltip from the XtraRichEdit localizer, names the image "FloatingObjectAlignment"
 * and access key "P", and fills its item list with nine position commands followed by the
 * layout-options command.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectAlignmentCommand : RERDropDownCommandBase {
		/// <summary>
		/// The drop-down itself maps to RichEditClientCommand.None; the client commands belong to
		/// the items that FillItems adds.
		/// </summary>
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.None; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectAlignment); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectAlignment_Description); } 
		}
		protected override string DefaultAccessKey { get { return "P"; } }
		protected override string ImageName { get { return "FloatingObjectAlignment"; } }
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERChangeFloatingObjectAlignmentCommand() {
		}
		public RERChangeFloatingObjectAlignmentCommand(RibbonItemSize size) : base(size) {
		}
		/// <summary>
		/// Adds the nine alignment items row by row (top, middle, then bottom), each as left,
		/// center, right, so their order in Items follows a three-by-three grid. The layout-options
		/// item goes last and, because it sets BeginGroup, starts a group of its own.
		/// </summary>
		protected override void FillItems() {
			Items.Add(new RERSetFloatingObjectTopLeftAlignmentCommand());
			Items.Add(new RERSetFloatingObjectTopCenterAlignmentCommand());
			Items.Add(new RERSetFloatingObjectTopRightAlignmentCommand());
			Items.Add(new RERSetFloatingObjectMiddleLeftAlignmentCommand());
			Items.Add(new RERSetFloatingObjectMiddleCenterAlignmentCommand());
			Items.Add(new RERSetFloatingObjectMiddleRightAlignmentCommand());
			Items.Add(new RERSetFloatingObjectBottomLeftAlignmentCommand());
			Items.Add(new RERSetFloatingObjectBottomCenterAlignmentCommand());
			Items.Add(new RERSetFloatingObjectBottomRightAlignmentCommand());
			Items.Add(new RERShowLayoutOptionsFormCommand());
		}
	}
}
