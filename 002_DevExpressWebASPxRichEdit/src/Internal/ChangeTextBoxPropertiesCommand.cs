/*
 * Applies client-sent text box settings to the content of an existing anchored text box:
 * fit-to-text resizing, upright text, vertical alignment, wrapping and the four inner margins. The
 * target is a one-position interval whose run must be a floating-object anchor run holding text
 * box content. Changes are allowed only when floating objects are enabled in the document
 * capabilities and the range is editable.
 */
namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System;
	using System.Collections;
	using DevExpress.Office.Model;
	using DevExpress.Office.Utils;
	using DevExpress.Office.Private;
	using DevExpress.RichEdit.SpellChecker.Commands;
	using DevExpress.RichEdit.Services;
	using DevExpress.Utils.Serializing;
	using DevExpress.Web.ASPxRichEdit.Export;
	using DevExpress.Web.ASPxSpellChecker;
	using DevExpress.Xpf.RichEdit;
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraRichEdit.Commands;
	using DevExpress.XtraRichEdit.Export;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.XtraRichEdit.Commands.Internal;
	using DevExpress.Office.Import.InternalCommands;
	using DevExpress.Office.Internal;
	using DevExpress.XtraRichEdit.Internal;
	using DevExpress.Web.Internal.XmlProcessor;
	using System.Web.UI;
	using DevExpress.CommonNativeMethods;

	#region ChangeTextBoxPropertiesCommand
	class ChangeTextBoxPropertiesCommand : WebRichEditStateBasedCommand<IntervalCommandState> {
		public ChangeTextBoxPropertiesCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeTextBoxProperties; } }
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.FloatingObjectsAllowed;
		}
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			// The interval must be exactly the anchor run's single position; any other length
			// throws before anything is read.
			if (stateObject.Length != 1)
				Exceptions.ThrowArgumentException("length", stateObject.Length);
			// stateObject.Value must be a hashtable keyed by the JSONTextBoxProperties names; each
			// key is read once below.
			Hashtable textboxInfo = (Hashtable)stateObject.Value;
			RunIndex runIndex = PieceTable.FindRunInfo(stateObject.Position, stateObject.Length).Start.RunIndex;
			FloatingObjectAnchorRun anchorRun = (FloatingObjectAnchorRun)PieceTable.Runs[runIndex];
			// There are two casts here: the run must be an anchor run, and its content must be
			// text box content. A picture anchor therefore throws InvalidCastException at this
			// point.
			TextBoxFloatingObjectContent floatingObjectContent = (TextBoxFloatingObjectContent)anchorRun.Content;
			// Each setting is written directly to TextBoxProperties with its own assignment, one
			// per key.
			floatingObjectContent.TextBoxProperties.ResizeShapeToFitText =
				JSONImportHelper.HtBool(textboxInfo, JSONTextBoxProperties.ResizeShapeToFitText);
			floatingObjectContent.TextBoxProperties.Upright =
				JSONImportHelper.HtBool(textboxInfo, JSONTextBoxProperties.Upright);
			floatingObjectContent.TextBoxProperties.VerticalAlignment =
				JSONImportHelper.HtValue<VerticalAlignment>(textboxInfo, JSONTextBoxProperties.VerticalAlignment);
			floatingObjectContent.TextBoxProperties.WrapText =
				JSONImportHelper.HtBool(textboxInfo, JSONTextBoxProperties.WrapText);
			// Margins are stored as the ints the client sent, with no unit conversion in this
			// method.
			floatingObjectContent.TextBoxProperties.LeftMargin =
				JSONImportHelper.HtValue<int>(textboxInfo, JSONTextBoxProperties.LeftMargin);
			floatingObjectContent.TextBoxProperties.RightMargin =
				JSONImportHelper.HtValue<int>(textboxInfo, JSONTextBoxProperties.RightMargin);
			floatingObjectContent.TextBoxProperties.TopMargin =
				JSONImportHelper.HtValue<int>(textboxInfo, JSONTextBoxProperties.TopMargin);
			floatingObjectContent.TextBoxProperties.BottomMargin =
				JSONImportHelper.HtValue<int>(textboxInfo, JSONTextBoxProperties.BottomMargin);
		}
	}
	#endregion
}
