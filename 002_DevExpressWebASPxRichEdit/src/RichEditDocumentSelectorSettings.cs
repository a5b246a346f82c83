using DevExpress.Web;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// Settings of the file manager the open-file and select-folder dialogs hold; the dialogs copy each part
	/// onto their file manager.
	/// </summary>
	public class RichEditDocumentSelectorSettings : PropertiesBase {
		public RichEditDocumentSelectorSettings(IPropertiesOwner owner)
			: base(owner) {
			CommonSettings = new RichEditDocumentSelectorCommonSettings(this);
			EditingSettings = new FileManagerSettingsEditing(this);
			FoldersSettings = new FileManagerSettingsFolders(this);
			ToolbarSettings = new FileManagerSettingsToolbar(this);
			UploadSettings = new RichEditDocumentSelectorUploadSettings(this);
			PermissionSettings = new FileManagerSettingsPermissions(this);
			FileListSettings = new FileManagerSettingsFileList(this);
		}
		public RichEditDocumentSelectorCommonSettings CommonSettings { get; private set; }
		public FileManagerSettingsEditing EditingSettings { get; private set; }
		public FileManagerSettingsFolders FoldersSettings { get; private set; }
		public FileManagerSettingsToolbar ToolbarSettings { get; private set; }
		public RichEditDocumentSelectorUploadSettings UploadSettings { get; private set; }
		public FileManagerSettingsPermissions PermissionSettings { get; private set; }
		public FileManagerSettingsFileList FileListSettings { get; private set; }
		/// <summary>
		/// The client handler of the file manager's custom commands.
		/// </summary>
		public string CustomCommand {
			get { return (string)GetObjectProperty("CustomCommand", string.Empty); }
			set { SetObjectProperty("CustomCommand", string.Empty, value); }
		}
	}
}
