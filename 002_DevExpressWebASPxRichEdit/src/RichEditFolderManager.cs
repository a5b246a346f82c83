/*
 * A second file manager variant for the rich edit that mirrors the file manager class with its own
 * script and client class name. It does not override the upload control.
 */
namespace DevExpress.Web.ASPxRichEdit {
	using System.Web.UI;
	using System.ComponentModel;

	[ToolboxItem(false)]
	public class RichEditFolderManager : ASPxFileManager {
		protected internal const string ScriptName = "DevExpress.Web.ASPxRichEdit.Scripts.UI.FolderManager.js";
		protected internal bool IsRichEditCallback { get; set; }
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			RegisterIncludeScript(typeof(RichEditFolderManager), ScriptName);
		}
		protected override string GetClientObjectClassName() {
			return "ASPxClientRichEditFolderManager";
		}
		/// <summary>
		/// The postback is raised with the arguments first, so the result read afterwards reflects
		/// that command.
		/// </summary>
		protected internal object GetCallbackResult(string callbackArgs) {
			RaisePostBackEventCore(callbackArgs);
			return GetCallbackResult();
		}
		protected override bool IsNeedResetToInitialFolder() {
			return false;
		}
		/// <summary>
		/// A rich edit callback adds the command result even when the base logic would not.
		/// </summary>
		protected override bool IsNeedToAddCallbackCommandResult() {
			return base.IsNeedToAddCallbackCommandResult() || IsRichEditCallback;
		}
	}
}
