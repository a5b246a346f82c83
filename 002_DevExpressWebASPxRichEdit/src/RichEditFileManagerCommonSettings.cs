using DevExpress.Web;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// Settings of the rich edit's file dialogs: the file extensions they offer (by default the ones the
	/// derived settings name; none here, which offers every file).
	/// </summary>
	public class RichEditFileManagerCommonSettings : PropertiesBase {
		public RichEditFileManagerCommonSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		public virtual string[] AllowedFileExtensions {
			get { return (string[])GetObjectProperty("AllowedFileExtensions", GetDefaultAllowedFileExtensions()); }
			set { SetObjectProperty("AllowedFileExtensions", GetDefaultAllowedFileExtensions(), value); }
		}
		protected virtual string[] GetDefaultAllowedFileExtensions() {
			return new string[0];
		}
	}
}
