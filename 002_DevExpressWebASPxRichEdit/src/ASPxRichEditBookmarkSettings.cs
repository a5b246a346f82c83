/*
 * Presents the rich-text editor's bookmark display options as web-control settings backed by a
 * private RichEditOptionsStateManager. Every overridden property stores its value in that manager
 * under a key equal to the property name, and passes the same default to both get and set. The
 * visible enum properties carry a matching DefaultValue attribute, while ConflictNameResolution
 * and CaseSensitiveNames are hidden from the designer, serialization and IntelliSense. Assign runs
 * the base copy and then, when the source is another instance of this class, copies all five
 * properties through the setters.
 */
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils.Controls;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit {
	public class ASPxRichEditBookmarkSettings : BookmarkOptions, ISettingsWithExternalStateManager {
		RichEditOptionsStateManager stateManager = new RichEditOptionsStateManager();
		public ASPxRichEditBookmarkSettings() {
		}
		RichEditOptionsStateManager ISettingsWithExternalStateManager.StateManager { get { return stateManager; } }
		#region Hidden Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override ConflictNameAction ConflictNameResolution {
			// Hidden properties carry no DefaultValue attribute, so the Rename default exists only
			// in these two calls and both must change together.
			get { return stateManager.GetPropertyValue<ConflictNameAction>("ConflictNameResolution", ConflictNameAction.Rename); }
			set { stateManager.SetPropertyValue<ConflictNameAction>("ConflictNameResolution", ConflictNameAction.Rename, value); }
		}
		#endregion
		#region #DisplayBookmarksInPdfNavigationPane
		[DefaultValue(PdfBookmarkDisplayMode.None), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditBookmarkSettingsDisplayBookmarksInPdfNavigationPane")]
		public override PdfBookmarkDisplayMode DisplayBookmarksInPdfNavigationPane {
			get { return stateManager.GetPropertyValue<PdfBookmarkDisplayMode>("DisplayBookmarksInPdfNavigationPane", PdfBookmarkDisplayMode.None); }
			set { stateManager.SetPropertyValue<PdfBookmarkDisplayMode>("DisplayBookmarksInPdfNavigationPane", PdfBookmarkDisplayMode.None, value); }
		}
		#endregion
		#region #Color
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditBookmarkSettingsColor")]
		public override Color Color {
			// The default is the inherited defaultColor member rather than a constant, which a
			// DefaultValue attribute cannot express. The attribute is therefore absent, and the
			// same member is passed to both accessors.
			get { return stateManager.GetPropertyValue<Color>("Color", defaultColor); }
			set { stateManager.SetPropertyValue<Color>("Color", defaultColor, value); }
		}
		#endregion
		#region #Visibility
		[DefaultValue(RichEditBookmarkVisibility.Auto), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditBookmarkSettingsVisibility")]
		public override RichEditBookmarkVisibility Visibility {
			get { return stateManager.GetPropertyValue<RichEditBookmarkVisibility>("Visibility", RichEditBookmarkVisibility.Auto); }
			set { stateManager.SetPropertyValue<RichEditBookmarkVisibility>("Visibility", RichEditBookmarkVisibility.Auto, value); }
		}
		#endregion
		#region Internal Properties
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override bool CaseSensitiveNames {
			get { return stateManager.GetPropertyValue<bool>("CaseSensitiveNames", true); }
			// The generic argument is inferred as bool from the literal, so this call stores the
			// same type as the explicitly typed getter reads.
			set { stateManager.SetPropertyValue("CaseSensitiveNames", true, value); }
		}
		#endregion
		/// <summary>
		/// Each setter writes its own key, so the order of the copies below does not affect the
		/// result.
		/// </summary>
		public override void Assign(BaseOptions options) {
			base.Assign(options);
			var otherSettings = options as ASPxRichEditBookmarkSettings;
			if (otherSettings != null) {
				this.Color = otherSettings.Color;
				this.Visibility = otherSettings.Visibility;
				this.ConflictNameResolution = otherSettings.ConflictNameResolution;
				this.DisplayBookmarksInPdfNavigationPane = otherSettings.DisplayBookmarksInPdfNavigationPane;
				this.CaseSensitiveNames = otherSettings.CaseSensitiveNames;
			}
		}
	}
}
