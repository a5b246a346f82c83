// Stand-in for the vendor web library's file manager and upload controls (controls that browse, upload and
// manage files on the server; their client part is not rebuilt): the hooks their derived controls override and
// the settings objects they create. A postback argument is kept as the current command, and the callback
// result carries it when the control adds command results.
using System.Collections;

namespace DevExpress.Web {
	public class ASPxUploadControl : ASPxWebControl {
		public ASPxUploadControl() {
		}
	}
	public class FileManagerUploadControl : ASPxUploadControl {
		public FileManagerUploadControl(ASPxWebControl owner, ASPxFileManager fileManager) {
			Owner = owner;
			FileManager = fileManager;
		}
		public ASPxWebControl Owner { get; private set; }
		public ASPxFileManager FileManager { get; private set; }
	}
	public partial class ASPxFileManager : ASPxWebControl {
		ASPxUploadControl uploadControl;
		string callbackCommand;
		public ASPxUploadControl UploadControl {
			get {
				if(uploadControl == null)
					uploadControl = CreateUploadControl(this);
				return uploadControl;
			}
		}
		protected virtual ASPxUploadControl CreateUploadControl(ASPxWebControl owner) {
			return new FileManagerUploadControl(owner, this);
		}
		protected void RaisePostBackEventCore(string eventArgument) {
			callbackCommand = eventArgument;
			if(IsNeedResetToInitialFolder())
				CurrentFolder = string.Empty;
		}
		protected object GetCallbackResult() {
			Hashtable result = new Hashtable();
			result["folder"] = CurrentFolder;
			if(IsNeedToAddCallbackCommandResult())
				result["command"] = callbackCommand;
			return result;
		}
		public string CurrentFolder { get; set; } = string.Empty;
		protected virtual bool IsNeedResetToInitialFolder() {
			return true;
		}
		protected virtual bool IsNeedToAddCallbackCommandResult() {
			return false;
		}
	}
	public class FileManagerValidationSettings : PropertiesBase {
		public FileManagerValidationSettings(IPropertiesOwner owner) : base(owner) {
		}
		public virtual long MaxFileSize {
			get { return GetLongProperty("MaxFileSize", GetMaxFileSizeDefaultValue()); }
			set { SetLongProperty("MaxFileSize", GetMaxFileSizeDefaultValue(), value); }
		}
		protected virtual long GetMaxFileSizeDefaultValue() {
			return 0;
		}
	}
	public class FileManagerSettingsUpload : PropertiesBase {
		FileManagerValidationSettings validationSettings;
		public FileManagerSettingsUpload(IPropertiesOwner owner) : base(owner) {
		}
		public virtual bool Enabled {
			get { return GetBoolProperty("Enabled", GetDefaultEnabled()); }
			set { SetBoolProperty("Enabled", GetDefaultEnabled(), value); }
		}
		public FileManagerValidationSettings ValidationSettings {
			get {
				if(validationSettings == null)
					validationSettings = CreateValidationSettings();
				return validationSettings;
			}
		}
		protected virtual FileManagerValidationSettings CreateValidationSettings() {
			return new FileManagerValidationSettings(this);
		}
		protected virtual bool GetDefaultEnabled() {
			return true;
		}
	}
}
