// Stand-in for the vendor web library's file manager, its settings, styles, client-side events and the events it
// raises before it changes a file or folder (a handler may cancel with an error text; the client part that asks
// for the changes is not rebuilt). It renders as a <div>
// listing the folders and files of its current folder (the root folder, or the initial folder below it).
using System;
using System.IO;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public class FileManagerSettings : PropertiesBase {
		public FileManagerSettings(IPropertiesOwner owner) : base(owner) {
		}
		public string RootFolder {
			get { return (string)GetObjectProperty("RootFolder", string.Empty); }
			set { SetObjectProperty("RootFolder", string.Empty, value); }
		}
		public string InitialFolder {
			get { return (string)GetObjectProperty("InitialFolder", string.Empty); }
			set { SetObjectProperty("InitialFolder", string.Empty, value); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			FileManagerSettings settings = source as FileManagerSettings;
			if(settings != null) {
				RootFolder = settings.RootFolder;
				InitialFolder = settings.InitialFolder;
			}
		}
	}
	public class FileManagerSettingsEditing : PropertiesBase {
		public FileManagerSettingsEditing(IPropertiesOwner owner) : base(owner) {
		}
	}
	public class FileManagerSettingsFolders : PropertiesBase {
		public FileManagerSettingsFolders(IPropertiesOwner owner) : base(owner) {
		}
	}
	public class FileManagerSettingsToolbar : PropertiesBase {
		public FileManagerSettingsToolbar(IPropertiesOwner owner) : base(owner) {
		}
	}
	public class FileManagerSettingsPermissions : PropertiesBase {
		public FileManagerSettingsPermissions(IPropertiesOwner owner) : base(owner) {
		}
	}
	public class FileManagerSettingsFileList : PropertiesBase {
		public FileManagerSettingsFileList(IPropertiesOwner owner) : base(owner) {
		}
	}
	public class FileManagerAdaptivitySettings {
		public bool Enabled { get; set; }
	}
	public class FileManagerClientSideEvents : CallbackClientSideEventsBase {
		public string CustomCommand {
			get { return GetEventHandler("CustomCommand"); }
			set { SetEventHandler("CustomCommand", value); }
		}
	}
	/// <summary>
	/// A file or folder of the file manager, by its path below the root folder.
	/// </summary>
	public class FileManagerItem {
		public FileManagerItem(string relativeName) {
			RelativeName = relativeName;
		}
		public string RelativeName { get; private set; }
	}
	public class FileManagerActionEventArgsBase : EventArgs {
		public bool Cancel { get; set; }
		public string ErrorText { get; set; } = string.Empty;
	}
	public class FileManagerItemEventArgs : FileManagerActionEventArgsBase {
		public FileManagerItemEventArgs(FileManagerItem item) {
			Item = item;
		}
		public FileManagerItem Item { get; private set; }
	}
	public class FileManagerItemDeleteEventArgs : FileManagerItemEventArgs {
		public FileManagerItemDeleteEventArgs(FileManagerItem item) : base(item) {
		}
	}
	public class FileManagerItemMoveEventArgs : FileManagerItemEventArgs {
		public FileManagerItemMoveEventArgs(FileManagerItem item, string destinationFolder) : base(item) {
			DestinationFolder = destinationFolder;
		}
		public string DestinationFolder { get; private set; }
	}
	public class FileManagerItemCopyEventArgs : FileManagerItemMoveEventArgs {
		public FileManagerItemCopyEventArgs(FileManagerItem item, string destinationFolder) : base(item, destinationFolder) {
		}
	}
	public class FileManagerItemRenameEventArgs : FileManagerItemEventArgs {
		public FileManagerItemRenameEventArgs(FileManagerItem item, string newName) : base(item) {
			NewName = newName;
		}
		public string NewName { get; private set; }
	}
	public class FileManagerFolderCreateEventArgs : FileManagerActionEventArgsBase {
		public FileManagerFolderCreateEventArgs(string name, string parentFolder) {
			Name = name;
			ParentFolder = parentFolder;
		}
		public string Name { get; private set; }
		public string ParentFolder { get; private set; }
	}
	public class FileManagerFileUploadEventArgs : FileManagerActionEventArgsBase {
		public FileManagerFileUploadEventArgs(string fileName) {
			FileName = fileName;
		}
		public string FileName { get; private set; }
	}
	public class FileManagerCloudProviderRequestEventArgs : EventArgs {
	}
	public delegate void FileManagerItemDeleteEventHandler(object source, FileManagerItemDeleteEventArgs e);
	public delegate void FileManagerItemMoveEventHandler(object source, FileManagerItemMoveEventArgs e);
	public delegate void FileManagerItemCopyEventHandler(object source, FileManagerItemCopyEventArgs e);
	public delegate void FileManagerItemRenameEventHandler(object source, FileManagerItemRenameEventArgs e);
	public delegate void FileManagerFolderCreateEventHandler(object source, FileManagerFolderCreateEventArgs e);
	public delegate void FileManagerFileUploadEventHandler(object source, FileManagerFileUploadEventArgs e);
	public delegate void FileManagerCloudProviderRequestEventHandler(object source, FileManagerCloudProviderRequestEventArgs e);
	public partial class ASPxFileManager : IPropertiesOwner {
		readonly FileManagerStyles styles = new FileManagerStyles();
		readonly FileManagerClientSideEvents clientSideEvents = new FileManagerClientSideEvents();
		readonly FileManagerAdaptivitySettings settingsAdaptivity = new FileManagerAdaptivitySettings();
		FileManagerSettings settings;
		FileManagerSettingsEditing settingsEditing;
		FileManagerSettingsFolders settingsFolders;
		FileManagerSettingsToolbar settingsToolbar;
		FileManagerSettingsUpload settingsUpload;
		FileManagerSettingsPermissions settingsPermissions;
		FileManagerSettingsFileList settingsFileList;
		public FileManagerStyles Styles { get { return styles; } }
		public FileManagerClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		public FileManagerAdaptivitySettings SettingsAdaptivity { get { return settingsAdaptivity; } }
		public FileManagerSettings Settings { get { return settings ?? (settings = new FileManagerSettings(this)); } }
		public FileManagerSettingsEditing SettingsEditing { get { return settingsEditing ?? (settingsEditing = new FileManagerSettingsEditing(this)); } }
		public FileManagerSettingsFolders SettingsFolders { get { return settingsFolders ?? (settingsFolders = new FileManagerSettingsFolders(this)); } }
		public FileManagerSettingsToolbar SettingsToolbar { get { return settingsToolbar ?? (settingsToolbar = new FileManagerSettingsToolbar(this)); } }
		public FileManagerSettingsUpload SettingsUpload { get { return settingsUpload ?? (settingsUpload = new FileManagerSettingsUpload(this)); } }
		public FileManagerSettingsPermissions SettingsPermissions { get { return settingsPermissions ?? (settingsPermissions = new FileManagerSettingsPermissions(this)); } }
		public FileManagerSettingsFileList SettingsFileList { get { return settingsFileList ?? (settingsFileList = new FileManagerSettingsFileList(this)); } }
		void IPropertiesOwner.Changed(PropertiesBase properties) {
		}
		/// <summary>
		/// This stub never raises any of these events, so their handlers never run and Cancel or
		/// ErrorText has no effect; the public control raises them during its callbacks, before it
		/// changes a file or folder.
		/// </summary>
		public event FileManagerItemDeleteEventHandler ItemDeleting;
		public event FileManagerItemMoveEventHandler ItemMoving;
		public event FileManagerItemCopyEventHandler ItemCopying;
		public event FileManagerItemRenameEventHandler ItemRenaming;
		public event FileManagerFolderCreateEventHandler FolderCreating;
		public event FileManagerFileUploadEventHandler FileUploading;
		public event FileManagerCloudProviderRequestEventHandler CloudProviderRequest;
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			writer.AddAttribute("data-root-folder", Settings.RootFolder);
			writer.AddAttribute("data-initial-folder", Settings.InitialFolder);
		}
		/// <summary>
		/// This stub writes a static list of the names in one folder, while the public control
		/// renders a script-driven interface with a toolbar, a folder tree and a file list.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer) {
			string folder = Path.Combine(UrlUtils.ResolvePhysicalPath(Settings.RootFolder), Settings.InitialFolder.TrimStart('/', '\\'));
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxfm-folder");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			if(Directory.Exists(folder)) {
				foreach(string path in Directory.GetDirectories(folder))
					RenderEntry(writer, Path.GetFileName(path), "dxfm-folderItem");
				foreach(string path in Directory.GetFiles(folder))
					RenderEntry(writer, Path.GetFileName(path), "dxfm-file");
			}
			writer.RenderEndTag();
		}
		static void RenderEntry(HtmlTextWriter writer, string name, string cssClass) {
			writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Li);
			writer.WriteEncodedText(name);
			writer.RenderEndTag();
		}
	}
}
