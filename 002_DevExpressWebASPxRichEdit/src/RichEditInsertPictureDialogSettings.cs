/*
 * Holds one flag for the rich editor's insert-picture dialog, stored in the base property store
 * with a default of true.
 */
using System.ComponentModel;
namespace DevExpress.Web.ASPxRichEdit {
	public class RichEditInsertPictureDialogSettings : ASPxRichEditSettingsBase {
		public RichEditInsertPictureDialogSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("RichEditInsertPictureDialogSettingsShowFileUploadSection"),
		DefaultValue(true),
		NotifyParentProperty(true)
		]
		public bool ShowFileUploadSection {
			get { return GetBoolProperty("ShowFileUploadSection", true); }
			set { SetBoolProperty("ShowFileUploadSection", true, value); }
		}
		/// <summary>
		/// Copies the base part first, then the flag only when the source is the same type.
		/// EndUpdate is in finally, so the bracket always closes.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			BeginUpdate();
			try {
				base.Assign(source);
				RichEditInsertPictureDialogSettings src = source as RichEditInsertPictureDialogSettings;
				if(src != null) {
					ShowFileUploadSection = src.ShowFileUploadSection;
				}
			}
			finally {
				EndUpdate();
			}
		}
	}
}
