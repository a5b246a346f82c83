/*
 * Declares a button command for the client command DecreaseIndent, built on RERButtonCommandBase.
 * It has no visible text and supplies localized strings, the access key "AO", the image
 * "IndentDecrease" and the sub-group "Indent".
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
	#region RERDecreaseIndentCommand
	public class RERDecreaseIndentCommand : RERButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.DecreaseIndent; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDecreaseIndent); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDecreaseIndentDescription); } }
		/// <summary>
		/// The two-letter key "AO" pairs with "AI" in the increase command.
		/// </summary>
		protected override string DefaultAccessKey { get { return "AO"; } }
		protected override string ImageName { get { return "IndentDecrease"; } }
		/// <summary>
		/// RERIncreaseIndentCommand returns the same "Indent" name, which places the two commands
		/// under one sub-group name. Keep the strings equal if either one changes.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Indent";
		}
		public RERDecreaseIndentCommand() : base() {
		}
		public RERDecreaseIndentCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
