/*
 * Holds the rich editor's save-file dialog option that chooses which sections are shown, stored as
 * an enum in the base property store.
 */
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit {
	public class RichEditSaveFileDialogSettings : ASPxRichEditSettingsBase {
		public RichEditSaveFileDialogSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[
		DevExpressWebASPxRichEditLocalizedDescription("RichEditSaveFileDialogSettingsDisplaySectionMode"),
		NotifyParentProperty(true),
		DefaultValue(SaveFileDialogDisplaySectionMode.ShowAllSections)
		]
		public SaveFileDialogDisplaySectionMode DisplaySectionMode {
			// The store returns an untyped value, so it is cast back to the enum. ShowAllSections
			// is returned when nothing has been set, and it also matches the DefaultValue
			// attribute.
			get { return (SaveFileDialogDisplaySectionMode)GetEnumProperty("DisplaySectionMode", SaveFileDialogDisplaySectionMode.ShowAllSections); }
			set { SetEnumProperty("DisplaySectionMode", SaveFileDialogDisplaySectionMode.ShowAllSections, value); }
		}
		/// <summary>
		/// Copies the base part and then the mode, only from another save-dialog settings object,
		/// inside one update bracket that finally always closes.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			BeginUpdate();
			try {
				base.Assign(source);
				RichEditSaveFileDialogSettings src = source as RichEditSaveFileDialogSettings;
				if(src != null) {
					DisplaySectionMode = src.DisplaySectionMode;
				}
			}
			finally {
				EndUpdate();
			}
		}
	}
}
