/*
 * Binds the client command AddSpacingBeforeParagraph to a localized caption and tooltip and the
 * access key "B", as a ribbon command built on RERDropDownCommandBase.
 * RERParagraphLineSpacingCommand creates one of these with the parameterless constructor for its
 * item list.
 */
#region usings

using System.Text;
using System.Resources;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel;
using DevExpress.XtraRichEdit.Localization;
#endregion

namespace DevExpress.Web.ASPxRichEdit {
	#region RERAddSpacingBeforeParagraphCommand
	public class RERAddSpacingBeforeParagraphCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.AddSpacingBeforeParagraph; } }
		/// <summary>
		/// Each read calls XtraRichEditLocalizer.GetString again instead of caching the result, so
		/// the text follows the localization in effect when the property is read.
		/// </summary>
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingAddSpaceBeforeParagraph); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingAddSpaceBeforeParagraphDescription); } }
		protected override string DefaultAccessKey { get { return "B"; } }
		public RERAddSpacingBeforeParagraphCommand()
			: base() {
		}
		public RERAddSpacingBeforeParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
