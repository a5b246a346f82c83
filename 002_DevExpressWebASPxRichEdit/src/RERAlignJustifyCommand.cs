/*
 * Declares the justify member of the paragraph alignment toggles. Overrides of
 * RERToggleButtonCommandBase give it the client command ToggleParagraphAlignmentJustify, localized
 * strings, the access key "AJ", the image "AlignJustify", the "Align" sub-group and hidden text.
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
	#region RERAlignJustifyCommand
	public class RERAlignJustifyCommand : RERToggleButtonCommandBase {
		 protected override bool ShowText { get { return false; } }
		/// <summary>
		/// This class differs from the other alignment classes only in this enum value, its string
		/// ids, its access key and its image name. The rest of their code is the same.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentJustify; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonJustifyAlign); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonJustifyAlignDescription); } }
		protected override string DefaultAccessKey { get { return "AJ"; } }
		protected override string ImageName { get { return "AlignJustify"; } }
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignJustifyCommand() : base() {
		}
		/// <summary>
		/// Forwards the size straight to base(size); there are no fields to set.
		/// </summary>
		public RERAlignJustifyCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
