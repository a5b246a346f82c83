/*
 * Exposes the editor's range-permission display options as web-control settings kept in a private
 * RichEditOptionsStateManager: a visibility value and three colors for brackets and highlighting.
 * Each overridden property reads and writes that manager under its own name with a default. The
 * defaults are Auto for Visibility, inherited default members for the two highlight colors, and
 * RangePermissionOptions.GetColor() for BracketsColor, which is hidden from the designer,
 * serialization and IntelliSense. Assign copies the base options, then all four values from a
 * source of the same class.
 */
using System.ComponentModel;
using DevExpress.Utils.Controls;
using System.Drawing;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit {
	public class ASPxRichEditRangePermissionSettings : RangePermissionOptions, ISettingsWithExternalStateManager {
		RichEditOptionsStateManager stateManager = new RichEditOptionsStateManager();
		public ASPxRichEditRangePermissionSettings() {
		}
		RichEditOptionsStateManager ISettingsWithExternalStateManager.StateManager { get { return stateManager; } }
		#region Internal Properties
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Color BracketsColor {
			// GetColor() is called on every get and every set, so the default is fetched each time
			// rather than cached. The getter and setter must keep using the same source.
			get { return stateManager.GetPropertyValue<Color>("BracketsColor", RangePermissionOptions.GetColor()); }
			set { stateManager.SetPropertyValue<Color>("BracketsColor", RangePermissionOptions.GetColor(), value); }
		}
		#endregion
		#region #Visibility
		[DefaultValue(RichEditRangePermissionVisibility.Auto), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditRangePermissionSettingsVisibility")]
		public override RichEditRangePermissionVisibility Visibility {
			get { return stateManager.GetPropertyValue<RichEditRangePermissionVisibility>("Visibility", RichEditRangePermissionVisibility.Auto); }
			set { stateManager.SetPropertyValue<RichEditRangePermissionVisibility>("Visibility", RichEditRangePermissionVisibility.Auto, value); }
		}
		#endregion
		#region #HighlightBracketsColor
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditRangePermissionSettingsHighlightBracketsColor")]
		public override Color HighlightBracketsColor {
			// A Color default cannot be written as a DefaultValue attribute, so this property has
			// only a description attribute and takes its default from the inherited
			// defaultHighlightBracketsColor member.
			get { return stateManager.GetPropertyValue<Color>("HighlightBracketsColor", defaultHighlightBracketsColor); }
			set { stateManager.SetPropertyValue<Color>("HighlightBracketsColor", defaultHighlightBracketsColor, value); }
		}
		#endregion
		#region #HighlightColor
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditRangePermissionSettingsHighlightColor")]
		public override Color HighlightColor {
			get { return stateManager.GetPropertyValue<Color>("HighlightColor", defaultHighlightColor); }
			set { stateManager.SetPropertyValue<Color>("HighlightColor", defaultHighlightColor, value); }
		}
		#endregion
		/// <summary>
		/// A source of another type, such as a plain RangePermissionOptions, receives only the base
		/// copy, because the as-cast yields null.
		/// </summary>
		public override void Assign(BaseOptions options) {
			base.Assign(options);
			var otherSettings = options as ASPxRichEditRangePermissionSettings;
			if (otherSettings != null) {
				this.BracketsColor = otherSettings.BracketsColor;
				this.Visibility = otherSettings.Visibility;
				this.HighlightBracketsColor = otherSettings.HighlightBracketsColor;
				this.HighlightColor = otherSettings.HighlightColor;
			}
		}
	}
}
