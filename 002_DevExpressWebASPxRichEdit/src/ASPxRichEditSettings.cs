using DevExpress.Utils.Controls;
using DevExpress.XtraRichEdit;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// The control's settings that its client is told of: which operations the editor offers and which
	/// document parts a user may edit.
	/// </summary>
	public class ASPxRichEditSettings : ASPxRichEditSettingsBase {
		readonly ASPxRichEditBehaviorSettings behavior = new ASPxRichEditBehaviorSettings();
		readonly ASPxRichEditDocumentCapabilitiesSettings documentCapabilities = new ASPxRichEditDocumentCapabilitiesSettings();
		public ASPxRichEditBehaviorSettings Behavior { get { return behavior; } }
		public ASPxRichEditDocumentCapabilitiesSettings DocumentCapabilities { get { return documentCapabilities; } }
	}
	/// <summary>
	/// The editor's behaviour options and the web editor's own: full screen, download, whether Tab is typed
	/// into the document, and whether changes made through the client API raise the client events.
	/// </summary>
	public class ASPxRichEditBehaviorSettings : RichEditBehaviorOptions {
		public DocumentCapability FullScreen { get; set; }
		public DocumentCapability Download { get; set; }
		public bool AcceptsTab { get; set; } = true;
		public bool RaiseClientEventsOnModificationsViaAPI { get; set; }
	}
	/// <summary>
	/// Which document parts a user of the web editor may edit.
	/// </summary>
	public class ASPxRichEditDocumentCapabilitiesSettings : DocumentCapabilitiesOptions {
	}
}
