using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// What the callback commands use of the control: the settings and read-only state its clients get.
	/// </summary>
	public partial class ASPxRichEdit {
		readonly ASPxRichEditSettings settings = new ASPxRichEditSettings();
		readonly ASPxRichEditSpellCheckerSettings settingsSpellChecker = new ASPxRichEditSpellCheckerSettings();
		public ASPxRichEditSettings Settings { get { return settings; } }
		public ASPxRichEditSpellCheckerSettings SettingsSpellChecker { get { return settingsSpellChecker; } }
		public bool ReadOnly { get; set; }
	}
}
