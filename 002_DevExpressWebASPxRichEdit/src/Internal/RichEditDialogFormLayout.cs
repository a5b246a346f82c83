/*
 * Dialog form layout for the rich editor that prefixes client names with "dxreDialog_", uses the
 * "dxre-" CSS prefix and takes localized texts from ASPxRichEditLocalizer.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Security;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditDialogFormLayout : DevExpress.Web.FormLayout.Internal.RuntimeHelpers.DialogFormLayoutBase {
		public override string GetClientInstanceName(string name) {
			return "dxreDialog_" + name;
		}
		public override string GetControlCssPrefix() {
			return "dxre-";
		}
		/// <summary>
		/// The unboxing cast needs value to be an ASPxRichEditStringId, and any other enum type
		/// throws InvalidCastException.
		/// </summary>
		public override string GetLocalizedText(Enum value) {
			return ASPxRichEditLocalizer.GetString((ASPxRichEditStringId)value);
		}
	}
}
