/*
 * Declares the increase-indent button on RERButtonCommandBase, tied to the client command
 * IncreaseIndent. It has hidden text and supplies localized strings, the access key "AI" and the
 * image "IndentIncrease".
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
	#region RERIncreaseIndentCommand
	public class RERIncreaseIndentCommand : RERButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.IncreaseIndent; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonIncreaseIndent); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonIncreaseIndentDescription); } }
		protected override string DefaultAccessKey { get { return "AI"; } }
		protected override string ImageName { get { return "IndentIncrease"; } }
		protected override string GetSubGroupName() {
			// Matches the "Indent" sub-group of RERDecreaseIndentCommand; both commands are
			// RERButtonCommandBase buttons rather than toggles.
			return "Indent";
		}
		public RERIncreaseIndentCommand() : base() {
		}
		/// <summary>
		/// Forwards the size to the base constructor.
		/// </summary>
		public RERIncreaseIndentCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
