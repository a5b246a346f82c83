using DevExpress.Web;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// Base of the rich edit's settings objects: values kept by name with their defaults, copied with Assign.
	/// A settings object created with an owner tells it of each change.
	/// </summary>
	public class ASPxRichEditSettingsBase : PropertiesBase {
		public ASPxRichEditSettingsBase() {
		}
		public ASPxRichEditSettingsBase(IPropertiesOwner owner)
			: base(owner) {
		}
	}
}
