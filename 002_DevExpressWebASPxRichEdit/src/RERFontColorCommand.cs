/*
 * Declares the font color command on RERColorCommandBase, tied to ChangeFontForeColor. It has
 * hidden text and supplies localized strings, the access key "FC", the image "FontColor", the
 * "Color" sub-group it shares with the back color command, and an automatic color item.
 */
#region usings

using System.Text;
using System.Drawing;
using System.Resources;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel;
using DevExpress.XtraRichEdit.Localization;
#endregion

namespace DevExpress.Web.ASPxRichEdit {
	#region RERFontColorCommand
	public class RERFontColorCommand : RERColorCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeFontForeColor; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFontColor); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFontColorDescription); } }
		protected override string DefaultAccessKey { get { return "FC"; } }
		protected override string ImageName { get { return "FontColor"; } }
		protected override string GetSubGroupName() {
			return "Color";
		}
		protected override string DefaultAutomaticColorItemCaption { get { return DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonAutomatic); } }
		/// <summary>
		/// Black is returned as the automatic color itself. This is a separate property from the
		/// item value below, which is built from Color.Empty instead.
		/// </summary>
		protected override System.Drawing.Color DefaultAutomaticColor { get { return Color.Black; } }
		/// <summary>
		/// ToOle gives the OLE integer for Color.Empty, and ToString turns it into the string this
		/// property returns. RERFontBackColorCommand builds its value the same way from
		/// Color.Transparent.
		/// </summary>
		protected override string DefaultAutomaticColorItemValue { get { return ColorTranslator.ToOle(Color.Empty).ToString(); } }
		public RERFontColorCommand() : base() { }
		/// <summary>
		/// Unlike RERFontBackColorCommand, this class also accepts a RibbonItemSize.
		/// </summary>
		public RERFontColorCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
