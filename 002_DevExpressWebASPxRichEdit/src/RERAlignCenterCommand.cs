/*
 * Declares an icon-only toggle command for centering paragraphs, built on
 * RERToggleButtonCommandBase. Every member is an override that returns a fixed value: the client
 * command, the localized caption and tooltip, the access key, the image name and the sub-group
 * name.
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
	#region RERAlignCenterCommand
	public class RERAlignCenterCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentCenter; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCenterAlign); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCenterAlignDescription); } }
		protected override string DefaultAccessKey { get { return "AC"; } }
		protected override string ImageName { get { return "AlignCenter"; } }
		/// <summary>
		/// The left, right and justify commands also return "Align", so all four share one
		/// sub-group name. Changing the string in only one file separates that command from the
		/// other three.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignCenterCommand() : base() {
		}
		/// <summary>
		/// Passes the requested RibbonItemSize unchanged to the base constructor; the class stores
		/// nothing of its own.
		/// </summary>
		public RERAlignCenterCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
