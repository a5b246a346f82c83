/*
 * Adapts the generic file-manager settings for the rich editor's document picker. It gives the
 * allowed-extension list an eleven-entry default of document formats, with designer serialization
 * hooks, and gives the upload validation a maximum file size default of 31457280, which is 30 ×
 * 1024 × 1024.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RichEditDocumentSelectorCommonSettings : RichEditFileManagerCommonSettings {
		public RichEditDocumentSelectorCommonSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		static string[] DefaultAllowedExtensions = { ".doc", ".docx", ".epub", ".html", ".htm", ".mht", ".mhtml", ".odt", ".txt", ".rtf", ".xml" };
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditDocumentSelectorCommonSettingsAllowedFileExtensions")]
		public override string[] AllowedFileExtensions {
			get { return base.AllowedFileExtensions; }
			set { base.AllowedFileExtensions = value; }
		}
		/// <summary>
		/// The designer persists the list only when it differs from the default. SequenceEqual
		/// compares item by item in order, so the same extensions in another order still count as
		/// changed and are serialized.
		/// </summary>
		protected bool ShouldSerializeAllowedFileExtensions() {
			return !AllowedFileExtensions.SequenceEqual(DefaultAllowedExtensions);
		}
		protected void ResetAllowedFileExtensions() {
			// Hands the shared static array itself to the base setter, not a new copy.
			AllowedFileExtensions = DefaultAllowedExtensions;
		}
		/// <summary>
		/// Supplies the base class with the same array that ShouldSerialize compares against, so
		/// both agree on what the default is.
		/// </summary>
		protected override string[] GetDefaultAllowedFileExtensions() {
			return DefaultAllowedExtensions;
		}
	}
	public class RichEditFileManagerValidationSettings : FileManagerValidationSettings {
		/// <summary>
		/// Must stay equal to what GetMaxFileSizeDefaultValue returns, since the DefaultValue
		/// attribute on MaxFileSize also reads it.
		/// </summary>
		const long MaxFileSizeDefaultValue = 31457280;
		public RichEditFileManagerValidationSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditFileManagerValidationSettingsMaxFileSize")]
		[LocalizableAttribute(false), DefaultValue(MaxFileSizeDefaultValue), NotifyParentProperty(true), AutoFormatDisable]
		public override long MaxFileSize {
			get { return base.MaxFileSize; }
			set { base.MaxFileSize = value; }
		}
		protected override long GetMaxFileSizeDefaultValue() {
			return MaxFileSizeDefaultValue;
		}
	}
}
