/*
 * Wraps the editor's horizontal ruler options as web-control settings whose four values are kept
 * in a private RichEditOptionsStateManager instead of the base class. The four values are
 * visibility and whether the left indent, right indent and tabs are shown. Each property is stored
 * under its own name as key, with Auto as the visibility default and true for the three flags,
 * repeated in their DefaultValue attributes. Assign copies the base options first and then the
 * four values when the source is of this same class.
 */
using System.ComponentModel;
using DevExpress.Utils.Controls;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit {
	public class ASPxRichEditHorizontalRulerSettings : HorizontalRulerOptions, ISettingsWithExternalStateManager {
		/// <summary>
		/// The manager is reachable only through the explicit interface member below, so callers
		/// must go through ISettingsWithExternalStateManager to get at it.
		/// </summary>
		RichEditOptionsStateManager stateManager = new RichEditOptionsStateManager();
		public ASPxRichEditHorizontalRulerSettings() {
		}
		RichEditOptionsStateManager ISettingsWithExternalStateManager.StateManager { get { return stateManager; } }
		#region Visibility
		[DefaultValue(RichEditRulerVisibility.Auto), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditHorizontalRulerSettingsVisibility")]
		public override RichEditRulerVisibility Visibility {
			get { return stateManager.GetPropertyValue<RichEditRulerVisibility>("Visibility", RichEditRulerVisibility.Auto); }
			set { stateManager.SetPropertyValue<RichEditRulerVisibility>("Visibility", RichEditRulerVisibility.Auto, value); }
		}
		#endregion
		#region ShowLeftIndent
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditHorizontalRulerSettingsShowLeftIndent"), DefaultValue(true)]
		public override bool ShowLeftIndent {
			// The literal true here, in the setter and in DefaultValue(true) must agree; otherwise
			// the designer could treat a stored value as non-default or drop one that is not.
			get { return stateManager.GetPropertyValue<bool>("ShowLeftIndent", true); }
			set { stateManager.SetPropertyValue<bool>("ShowLeftIndent", true, value); }
		}
		#endregion
		#region ShowRightIndent
		[DefaultValue(true), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditHorizontalRulerSettingsShowRightIndent")]
		public override bool ShowRightIndent {
			get { return stateManager.GetPropertyValue<bool>("ShowRightIndent", true); }
			set { stateManager.SetPropertyValue<bool>("ShowRightIndent", true, value); }
		}
		#endregion
		#region ShowTabs
		[DefaultValue(true), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditHorizontalRulerSettingsShowTabs")]
		public override bool ShowTabs {
			get { return stateManager.GetPropertyValue<bool>("ShowTabs", true); }
			set { stateManager.SetPropertyValue<bool>("ShowTabs", true, value); }
		}
		#endregion
		/// <summary>
		/// Assigning from a plain HorizontalRulerOptions copies only what base.Assign copies,
		/// because the cast below then yields null.
		/// </summary>
		public override void Assign(BaseOptions options) {
			base.Assign(options);
			var otherSettings = options as ASPxRichEditHorizontalRulerSettings;
			if (otherSettings != null) {
				Visibility = otherSettings.Visibility;
				ShowLeftIndent = otherSettings.ShowLeftIndent;
				ShowRightIndent = otherSettings.ShowRightIndent;
				ShowTabs = otherSettings.ShowTabs;
			}
		}
	}
}
