/*
 * Two commands that leave the model unchanged: a print command that replies only when printing is
 * allowed, and an anchor command that passes the edit id checks but does nothing.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using DevExpress.Office.Services;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Model;
using System.Web;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region DelayedPrintCommand
	public class DelayedPrintCommand : WebRichEditCommand {
		public DelayedPrintCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters, null) {
		}
		public override CommandType Type { get { return CommandType.DelayedPrint; } }
		protected override bool IsEnabled() {
			return Client.RichEditBehaviorOptions.PrintingAllowed;
		}
		/// <summary>
		/// Nothing happens here; Execute still returns the type, id and caches, so the reply itself
		/// is the result.
		/// </summary>
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
		}
	}
    #endregion
    class ChangeAnchorInfoCommand : WebRichEditUpdateModelCommandBase {
        public ChangeAnchorInfoCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
        public override CommandType Type {
            get {
                // The reply carries the InsertAnchoredPicture type for this command.
                return CommandType.InsertAnchoredPicture;
            }
        }
        protected override bool CanModifyModel() {
            return true;
        }
        protected override bool IsEnabled() {
            return true;
        }
        /// <summary>
        /// Although this is empty, the base class still advances LastExecutedEditCommandId when it
        /// runs.
        /// </summary>
        protected override void PerformModifyModel() {
        }
    }
}
