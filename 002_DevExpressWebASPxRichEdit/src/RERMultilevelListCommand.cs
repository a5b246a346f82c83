/*
 * Declares an icon-only toggle command for multilevel list items, tied to
 * ToggleMultilevelListItem. It supplies a localized caption and tooltip, the access key "M" and
 * the image "ListMultilevel".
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
	#region RERMultilevelListCommand
	/// <summary>
	/// Like the bulleted and numbering commands, this class overrides no sub-group name. The three
	/// list toggles differ only in enum value, string ids, access key and image.
	/// </summary>
	public class RERMultilevelListCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleMultilevelListItem; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonMultilevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonMultilevelItemDescription); } }
		protected override string DefaultAccessKey { get { return "M"; } }
		protected override string ImageName { get { return "ListMultilevel"; } }
		public RERMultilevelListCommand()
			: base() {
		}
		/// <summary>
		/// Forwards the size to the base constructor.
		/// </summary>
		public RERMultilevelListCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
