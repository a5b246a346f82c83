/*
 * Exposes the rich-editor authentication options (e-mail, group, password, user name) as
 * web-control settings whose values live in a private RichEditOptionsStateManager rather than in
 * storage of the base class. Each overridden property reads and writes through that manager under
 * its own name as key, with an empty-string default. The manager is reachable only through the
 * explicitly implemented ISettingsWithExternalStateManager member. Assign runs the base copy first
 * and then, for a source of this same class, pushes every value through these setters.
 */
using System.ComponentModel;
using DevExpress.Utils.Controls;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
namespace DevExpress.Web.ASPxRichEdit {
	public class ASPxRichEditAuthenticationSettings : AuthenticationOptions, ISettingsWithExternalStateManager {
		/// <summary>
		/// A new manager is created for each instance, so two settings objects hold separate values
		/// and Assign has to copy them property by property.
		/// </summary>
		RichEditOptionsStateManager stateManager = new RichEditOptionsStateManager();
		public ASPxRichEditAuthenticationSettings() {
		}
		RichEditOptionsStateManager ISettingsWithExternalStateManager.StateManager { get { return stateManager; } }
		#region #EMail
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditAuthenticationSettingsEMail")]
		public override string EMail {
			// The key and the empty-string default here must match the setter and the DefaultValue
			// attribute, or the designer and the stored state can disagree about what counts as a
			// default.
			get { return stateManager.GetPropertyValue<string>("EMail", string.Empty); }
			set { stateManager.SetPropertyValue<string>("EMail", string.Empty, value); }
		}
		#endregion
		#region #Group
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditAuthenticationSettingsGroup")]
		public override string Group {
			get { return stateManager.GetPropertyValue<string>("Group", string.Empty); }
			set { stateManager.SetPropertyValue<string>("Group", string.Empty, value); }
		}
		#endregion
		#region Internal Properties
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override string Password {
			get { return stateManager.GetPropertyValue<string>("Password", string.Empty); }
			set { stateManager.SetPropertyValue<string>("Password", string.Empty, value); }
		}
		#endregion
		#region #UserName
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditAuthenticationSettingsUserName")]
		public override string UserName {
			get { return stateManager.GetPropertyValue<string>("UserName", string.Empty); }
			set { stateManager.SetPropertyValue<string>("UserName", string.Empty, value); }
		}
		#endregion
		/// <summary>
		/// If the source is another kind of BaseOptions, the as-cast yields null and only
		/// base.Assign runs.
		/// </summary>
		public override void Assign(BaseOptions options) {
			base.Assign(options);
			var otherSettings = options as ASPxRichEditAuthenticationSettings;
			if (otherSettings != null) {
				this.EMail = otherSettings.EMail;
				this.Group = otherSettings.Group;
				// Password is copied as well, even though it is hidden from the designer, from
				// serialization and from IntelliSense.
				this.Password = otherSettings.Password;
				this.UserName = otherSettings.UserName;
			}
		}
	}
}
