/*
 * A file manager specialised for the rich edit. It loads an extra client script after the base
 * ones, names its own client class, keeps the current folder instead of resetting it, and creates
 * a rich-edit upload control. GetCallbackResult lets the editor pass callback arguments through
 * postback handling and read the result in one call.
 */
namespace DevExpress.Web.ASPxRichEdit {
	using System.Web.UI;
	using System.ComponentModel;
	[ToolboxItem(false)]
	public class RichEditFileManager : ASPxFileManager {
		protected internal const string ScriptName = "DevExpress.Web.ASPxRichEdit.Scripts.UI.FileManager.js";
		protected internal bool IsRichEditCallback { get; set; }
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			RegisterIncludeScript(typeof(RichEditFileManager), ScriptName);
		}
		protected override string GetClientObjectClassName() {
			return "ASPxClientRichEditFileManager";
		}
		protected internal object GetCallbackResult(string callbackArgs) {
			RaisePostBackEventCore(callbackArgs);
			return GetCallbackResult();
		}
		protected override bool IsNeedResetToInitialFolder() {
			return false;
		}
		protected override bool IsNeedToAddCallbackCommandResult() {
			// Setting IsRichEditCallback adds the command result to the response even when the
			// base logic would not.
			return base.IsNeedToAddCallbackCommandResult() || IsRichEditCallback;
		}
		protected override ASPxUploadControl CreateUploadControl(ASPxWebControl owner) {
			return new RichEditFileManagerUploadControl(owner, this);
		}
	}
}
