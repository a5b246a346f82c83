/*
 * Defines the ribbon color picker that sends
 * RichEditClientCommand.ChangeFloatingObjectOutlineColor, with a localized caption, tooltip and
 * automatic-color caption, access key "SA" and image "FloatingObjectOutlineColor".
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectOutlineColorCommand : RERColorCommandBase {
		protected override bool ShowText { get { return true; } }
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.ChangeFloatingObjectOutlineColor; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectOutlineColor); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectOutlineColor_Description); } 
		}
		protected override string DefaultAccessKey { get { return "SA"; } }
		protected override string ImageName { get { return "FloatingObjectOutlineColor"; } }
		/// <summary>
		/// The caption of the automatic item comes from the shared Caption_ColorAutomatic string
		/// rather than an outline-specific one.
		/// </summary>
		protected override string DefaultAutomaticColorItemCaption { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				XtraRichEdit.Localization.XtraRichEditStringId.Caption_ColorAutomatic); } 
		}
		/// <summary>
		/// The automatic item carries Color.Transparent, converted by ColorTranslator.ToOle to an
		/// OLE integer and written as decimal text. Choosing Automatic therefore selects that
		/// transparent value rather than a concrete color.
		/// </summary>
		protected override string DefaultAutomaticColorItemValue { 
			get { return System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Transparent).ToString(); } 
		}
		public RERChangeFloatingObjectOutlineColorCommand() { }
		public RERChangeFloatingObjectOutlineColorCommand(RibbonItemSize size) : base(size) { }
	}
}
