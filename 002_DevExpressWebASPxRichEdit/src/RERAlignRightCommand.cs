/*
 * Declares the right-alignment toggle command, mirroring the left, center and justify classes. It
 * sets ShowText false and supplies the client command ToggleParagraphAlignmentRight, localized
 * text, the access key "AR", the image "AlignRight" and the "Align" sub-group.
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
	#region RERAlignRightCommand
	public class RERAlignRightCommand : RERToggleButtonCommandBase {
		 protected override bool ShowText { get { return false; } }
		/// <summary>
		/// Returning a different RichEditClientCommand value here changes which command the item is
		/// tied to. The caption, tooltip and image below stay as they are.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentRight; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonRightAlign); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonRightAlignDescription); } }
		protected override string DefaultAccessKey { get { return "AR"; } }
		protected override string ImageName { get { return "AlignRight"; } }
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignRightCommand() : base() {
		}
		/// <summary>
		/// The size overload only forwards to the base; the parameterless one calls base()
		/// explicitly.
		/// </summary>
		public RERAlignRightCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
