/*
 * Upload settings for the document picker, with upload off by default and validation settings
 * built as the rich editor's own type.
 */
using System.ComponentModel;
using DevExpress.Web;
using DevExpress.Web.Internal;
namespace DevExpress.Web.ASPxRichEdit {
	public class RichEditDocumentSelectorUploadSettings : FileManagerSettingsUpload {
		public RichEditDocumentSelectorUploadSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[DefaultValue(false), DevExpressWebASPxRichEditLocalizedDescription("RichEditDocumentSelectorUploadSettingsEnabled")]
		public override bool Enabled {
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditDocumentSelectorUploadSettingsValidationSettings")]
		public RichEditFileManagerValidationSettings ValidationSettings {
			// The as cast gives null if the base holds any other type; CreateValidationSettings
			// below makes sure it holds this one.
			get { return base.ValidationSettings as RichEditFileManagerValidationSettings; }
		}
		protected override FileManagerValidationSettings CreateValidationSettings() {
			return new RichEditFileManagerValidationSettings(this);
		}
		/// <summary>
		/// Matches the DefaultValue(false) attribute on Enabled, so the designer's default and the
		/// runtime default stay the same.
		/// </summary>
		protected override bool GetDefaultEnabled() {
			return false;
		}
	}
}
