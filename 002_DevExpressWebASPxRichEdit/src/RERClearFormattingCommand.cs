/*
 * Declares a plain, non-toggle button for the client command ClearFormatting. It has hidden text,
 * a localized caption and tooltip, the access key "E" and the image "ClearFormatting".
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
	#region RERClearFormattingCommand
	/// <summary>
	/// Derives from RERButtonCommandBase rather than the toggle base, as the two indent commands
	/// do, and does not override GetSubGroupName.
	/// </summary>
	public class RERClearFormattingCommand : RERButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ClearFormatting; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonClearFormatting); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonClearFormattingDescription); } }
		protected override string DefaultAccessKey { get { return "E"; } }
		protected override string ImageName { get { return "ClearFormatting"; } }
		public RERClearFormattingCommand()
			: base() {
		}
		/// <summary>
		/// Forwards RibbonItemSize to the base; the parameterless overload calls base() explicitly.
		/// </summary>
		public RERClearFormattingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
