/*
 * Declares a color command on RERColorCommandBase for the client command ChangeFontBackColor. It
 * hides the text and supplies localized strings, the access key "I", the image "Highlight", the
 * "Color" sub-group, and a caption and value for the automatic color item.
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
	#region RERFontBackColorCommand
	public class RERFontBackColorCommand : RERColorCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeFontBackColor; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFontBackColor); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFontBackColorDescription); } }
		protected override string DefaultAccessKey { get { return "I"; } }
		protected override string ImageName { get { return "Highlight"; } }
		protected override string GetSubGroupName() {
			return "Color";
		}
		/// <summary>
		/// The automatic item here is captioned with RibbonNoColor, while RERFontColorCommand uses
		/// RibbonAutomatic for the same property.
		/// </summary>
		protected override string DefaultAutomaticColorItemCaption { get { return DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonNoColor); } }
		/// <summary>
		/// ColorTranslator.ToOle turns Color.Transparent into an integer, and ToString renders that
		/// integer as a decimal string.
		/// </summary>
		protected override string DefaultAutomaticColorItemValue { get { return ColorTranslator.ToOle(Color.Transparent).ToString(); } }
		/// <summary>
		/// Only a parameterless constructor is declared, so this command cannot be given a
		/// RibbonItemSize. DefaultAutomaticColor is also not overridden here.
		/// </summary>
		public RERFontBackColorCommand() : base() { }
	}
	#endregion
}
