/*
 * The upload control that the rich edit file manager creates. It registers an extra client script
 * after the base scripts and names its own client object class.
 */
namespace DevExpress.Web.ASPxRichEdit {
	using DevExpress.Web.Internal;
	using System.Web.UI;
	using System.ComponentModel;

	[ToolboxItem(false)]
	public sealed class RichEditFileManagerUploadControl : FileManagerUploadControl {
		public RichEditFileManagerUploadControl(ASPxWebControl owner, ASPxFileManager fileManager) : base(owner, fileManager) { }
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			RegisterIncludeScript(typeof(RichEditFileManagerUploadControl), "DevExpress.Web.ASPxRichEdit.Scripts.UI.FileManagerUploadControl.js");
		}
		protected override string GetClientObjectClassName() {
			return "ASPx.RichEditFileManagerUploadControl";
		}
	}
}
