/*
 * Declares a ribbon command on RERDropDownCommandBase for the client command ToggleTextCase. It
 * supplies a localized caption and tooltip and the access key "T".
 */
#region usings

using System.Text;
using System.Resources;
using System.Web;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel;
using DevExpress.XtraRichEdit.Localization;
#endregion

namespace DevExpress.Web.ASPxRichEdit {
	#region RERToggleCaseCommand
	/// <summary>
	/// Like RERCapitalizeEachWordCommand, it overrides neither ShowText nor ImageName, so both use
	/// the base members.
	/// </summary>
	public class RERToggleCaseCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleTextCase; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonToggleCase); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonToggleCaseDescription); } }
		protected override string DefaultAccessKey { get { return "T"; } }
		public RERToggleCaseCommand()
			: base() {
		}
		public RERToggleCaseCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
