/*
 * Declares three option enums: ribbon display mode, measurement unit, and which sections a
 * save-file dialog shows.
 */
using System.Web.UI;
using System.Security;
using DevExpress.Utils;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	#region RichEditRibbonMode
	/// <summary>
	/// Ribbon is 0, the value of an unset field.
	/// </summary>
	public enum RichEditRibbonMode {
		Ribbon,
		ExternalRibbon,
		None,
		Auto,
		OneLineRibbon
	}
	#endregion
	#region RichEditUnit
	public enum RichEditUnit {
		Centimeter,
		Inch
	}
	#endregion
	#region SaveFileDialogDisplaySectionMode
	public enum SaveFileDialogDisplaySectionMode {
		ShowAllSections,
		ShowServerSection,
		ShowDownloadSection
	}
	#endregion
}
