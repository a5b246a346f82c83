/*
 * Defines the ribbon drop-down that gathers the text-wrap commands for floating objects. It has no
 * client command of its own, takes a localized caption and tooltip, uses image
 * "FloatingObjectTextWrapType" and access key "TW", and lists seven wrap styles followed by the
 * layout-options command.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectTextWrapTypeCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.None; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectTextWrapType); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectTextWrapType_Description); } 
		}
		protected override string DefaultAccessKey { get { return "TW"; } }
		protected override string ImageName { get { return "FloatingObjectTextWrapType"; } }
		/// <summary>
		/// Reports false as the default drop-down mode, the same as the alignment drop-down.
		/// </summary>
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERChangeFloatingObjectTextWrapTypeCommand() {
		}
		public RERChangeFloatingObjectTextWrapTypeCommand(RibbonItemSize size) : base(size) {
		}
		/// <summary>
		/// Adds the wrap styles in this order: inline, square, tight, through, top-and-bottom,
		/// behind and in-front-of. The layout-options item is added last and sets BeginGroup, so it
		/// opens a separate group after the wrap styles.
		/// </summary>
		protected override void FillItems() {
			Items.Add(new RERSetFloatingObjectInlineTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectSquareTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectTightTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectThroughTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectTopAndBottomTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectBehindTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectInFrontOfTextWrapTypeCommand());
			Items.Add(new RERShowLayoutOptionsFormCommand());
		}
	}
}
