/*
 * A standalone upload control for the rich edit that adds its own client script after the base
 * scripts and names its own client class.
 */
namespace DevExpress.Web.ASPxRichEdit {
	using System.Web.UI;
	using System.ComponentModel;

	[ToolboxItem(false)]
	public sealed class RichEditUploadControl : ASPxUploadControl {
		public RichEditUploadControl() : base() { }
		protected override string GetClientObjectClassName() {
			return "ASPx.RichEditUploadControl";
		}
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			RegisterIncludeScript(typeof(RichEditUploadControl), "DevExpress.Web.ASPxRichEdit.Scripts.UI.UploadControl.js");
		}
	}
}
