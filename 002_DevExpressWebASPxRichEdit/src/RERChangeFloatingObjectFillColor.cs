/*
 * Defines the ribbon color picker for the client command that changes a floating object's fill
 * color. It only supplies text, tooltip, access key, image name and the automatic "no fill" item
 * to RERColorCommandBase.
 */
#region USING
using System.Drawing;
using DevExpress.Office.Drawing;
using DevExpress.Office.History;
using DevExpress.Utils;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Model;
#endregion

namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectFillColor : RERColorCommandBase {
		protected override bool ShowText {
			get { return true; }
		}
		protected override RichEditClientCommand Command {
			get { return RichEditClientCommand.ChangeFloatingObjectFillColor; }
		}
		protected override string DefaultText {
			get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_FloatingObjectFillColor); }
		}
		protected override string DefaultToolTip {
			get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_FloatingObjectFillColor); }
		}
		protected override string DefaultAccessKey {
			get { return "SH"; }
		}
		protected override string ImageName {
			get { return "FloatingObjectFillColor"; }
		}
		protected override string DefaultAutomaticColorItemCaption {
			get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_NoFloatingObjectFill); }
		}
		protected override string DefaultAutomaticColorItemValue {
			// The automatic item's value is the OLE integer for Color.Transparent written as a
			// decimal string, so "no fill" is represented as a transparent color.
			get { return ColorTranslator.ToOle(Color.Transparent).ToString(); }
		}
		public RERChangeFloatingObjectFillColor() {
		}
		/// <summary>
		/// Passes the chosen ribbon item size to the base color command.
		/// </summary>
		public RERChangeFloatingObjectFillColor(RibbonItemSize size)
			: base(size) {
		}
	}
}
