/*
 * Holds one flag for the rich editor's insert-link dialog, stored in the base property store with
 * a default of true.
 */
using System.ComponentModel;
namespace DevExpress.Web.ASPxRichEdit {
	public class RichEditInsertLinkDialogSettings : ASPxRichEditSettingsBase {
		public RichEditInsertLinkDialogSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("RichEditInsertLinkDialogSettingsShowEmailAddressSection"),
		DefaultValue(true),
		NotifyParentProperty(true)
		]
		public bool ShowEmailAddressSection {
			get { return GetBoolProperty("ShowEmailAddressSection", true); }
			set { SetBoolProperty("ShowEmailAddressSection", true, value); }
		}
		/// <summary>
		/// Copies the base part first and then the flag, only when the source is the same type, all
		/// inside an update bracket.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			BeginUpdate();
			try {
				base.Assign(source);
				RichEditInsertLinkDialogSettings src = source as RichEditInsertLinkDialogSettings;
				if(src != null) {
					// Skipped for other source types, so the current flag value is kept.
					ShowEmailAddressSection = src.ShowEmailAddressSection;
				}
			}
			finally {
				EndUpdate();
			}
		}
	}
}
