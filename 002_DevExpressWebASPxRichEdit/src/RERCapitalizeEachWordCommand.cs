/*
 * Declares a ribbon command, built on RERDropDownCommandBase, for the client command
 * CapitalizeEachWordTextCase. It supplies a localized caption and tooltip and the access key "C".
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
	#region RERCapitalizeEachWordCommand
	/// <summary>
	/// There is no ShowText or ImageName override here, so both use the RERDropDownCommandBase
	/// members. RERToggleCaseCommand and RERAddSpacingBeforeParagraphCommand do the same.
	/// </summary>
	public class RERCapitalizeEachWordCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.CapitalizeEachWordTextCase; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonEachWordsFirstLetterCapital); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonEachWordsFirstLetterCapitalDescription); } }
		protected override string DefaultAccessKey { get { return "C"; } }
		public RERCapitalizeEachWordCommand() : base() { }
		public RERCapitalizeEachWordCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
