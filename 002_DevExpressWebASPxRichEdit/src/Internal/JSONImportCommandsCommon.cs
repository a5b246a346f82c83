/*
 * Three commands that each set one document-wide setting from one server parameter: default tab
 * width, different odd and even pages, and page color. Each is refused with
 * AuthenticationException while document protection is enabled. Otherwise the value is written
 * inside the base class's model update, and the edit id is then recorded.
 */
using System;
using System.Collections;
using DevExpress.Office;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class ChangeDefaultTabWidthCommand : WebRichEditUpdateModelCommandBase {
		public ChangeDefaultTabWidthCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeDefaultTabWidth; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			// The value is stored as received, and no range check is made here.
			int defaultTabWidth = JSONImportHelper.HtValue<int>(ServerParameters, JSONModelPropertyProperty.DefaultTabWidth);
			DocumentModel.DocumentSettings.DefaultTabWidth = defaultTabWidth;
		}
		/// <summary>
		/// No position range applies because the setting is not tied to any text, so protection
		/// alone decides.
		/// </summary>
		protected override bool CanModifyModel() {
			return !DocumentModel.IsDocumentProtectionEnabled;
		}
	}
	public class ChangeDifferentOddAndEvenPagesCommand : WebRichEditUpdateModelCommandBase {
		public ChangeDifferentOddAndEvenPagesCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeDifferentOddAndEvenPages; } }
		protected override bool CanModifyModel() {
			return !DocumentModel.IsDocumentProtectionEnabled;
		}
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			bool differentOddAndEvenPages = JSONImportHelper.HtBool(ServerParameters, JSONModelPropertyProperty.OddEvenPages);
			DocumentModel.DocumentSettings.DifferentOddAndEvenPages = differentOddAndEvenPages;
		}
	}
	public class ChangePageColorCommand : WebRichEditUpdateModelCommandBase {
		public ChangePageColorCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangePageColor; } }
		protected override bool CanModifyModel() {
			return !DocumentModel.IsDocumentProtectionEnabled;
		}
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			int pageColor = JSONImportHelper.HtValue<int>(ServerParameters, JSONModelPropertyProperty.PageColor);
			// Any page color request also turns background display on; this command never turns it
			// off.
			DocumentModel.DocumentSettings.DisplayBackgroundShape = true;
			// The integer is read as an ARGB value and converted to a color.
			DocumentModel.DocumentSettings.PageBackColor = ExportHelper.GetColorFromArgb(pageColor);
		}
	}
}
