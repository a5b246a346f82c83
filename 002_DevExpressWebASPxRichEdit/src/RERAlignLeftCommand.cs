/*
 * Declares the left-alignment toggle command on RERToggleButtonCommandBase. It has no fields and
 * returns only constants and localized strings through overrides.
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
	#region RERAlignLeftCommand
	public class RERAlignLeftCommand : RERToggleButtonCommandBase {
		 protected override bool ShowText { get { return false; } }
		/// <summary>
		/// Caption and tooltip come from a pair of string ids, RibbonLeftAlign and
		/// RibbonLeftAlignDescription. Every command in this set pairs an id with its Description
		/// counterpart in the same way.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentLeft; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLeftAlign); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLeftAlignDescription); } }
		/// <summary>
		/// "AL" sits beside "AC", "AR" and "AJ" in the other alignment commands; each is two
		/// letters starting with A.
		/// </summary>
		protected override string DefaultAccessKey { get { return "AL"; } }
		protected override string ImageName { get { return "AlignLeft"; } }
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignLeftCommand() : base() {
		}
		public RERAlignLeftCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
