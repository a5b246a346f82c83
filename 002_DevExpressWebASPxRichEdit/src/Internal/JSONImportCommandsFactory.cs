/*
 * Maps client command types to command classes, builds the command objects, and defines the
 * bookmark create and delete commands. Create reads the command type from the parameter table,
 * looks up the class in a static dictionary and constructs it by reflection with the manager and
 * parameters. ExecuteCommands builds a CommandManager for one session, client and control and
 * passes the whole request to it. Both bookmark commands are rejected through IsValidOperation
 * when bookmarks are disabled, and otherwise apply one state entry at a time, in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using DevExpress.Office.Model;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Web.Office.Internal;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region CreateBookmarkCommand
	/// <summary>
	/// Creates one bookmark per state entry, spanning from start to end in the command's piece
	/// table.
	/// </summary>
	public class CreateBookmarkCommand : WebRichEditStateBasedCommand<CreateBookmarkCommandState> {
		public CreateBookmarkCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type {
			get { return CommandType.CreateBookmark; }
		}
		protected override bool IsValidOperation() {
			// Returning false makes the base class throw AccessViolationException before any model
			// update begins.
			return Manager.Client.DocumentCapabilitiesOptions.BookmarksAllowed;
		}
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(CreateBookmarkCommandState stateObject) {
			DocumentLogPosition start = new DocumentLogPosition(stateObject.start);
			// The length is end minus start; for example, start 10 and end 15 give a five-position
			// bookmark at 10.
			PieceTable.CreateBookmarkCore(start, stateObject.end - stateObject.start, stateObject.name);
		}
		protected override bool CanModifyModel(CreateBookmarkCommandState stateObject) {
			// Each range must be editable, and the first state that fails makes the command throw
			// AuthenticationException while earlier bookmarks stay.
			return PieceTable.CanEditRange(new DocumentLogPosition(stateObject.start), stateObject.end - stateObject.start);
		}
	}
	#endregion
	#region DeleteBookmarkCommand
	/// <summary>
	/// Deletes bookmarks by name, one per state entry.
	/// </summary>
	public class DeleteBookmarkCommand : WebRichEditStateBasedCommand<DeleteBookmarkCommandState> {
		public DeleteBookmarkCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type {
			get { return CommandType.DeleteBookmark; }
		}
		protected override bool IsValidOperation() {
			return Manager.Client.DocumentCapabilitiesOptions.BookmarksAllowed;
		}
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(DeleteBookmarkCommandState stateObject) {
			// A name that is not found gives -1 and is skipped, so deleting the same bookmark
			// twice does not fail.
			int index = GetIndex(stateObject.name);
			if (index > -1)
				PieceTable.DeleteBookmarkCore(index);
		}
		protected override bool CanModifyModel(DeleteBookmarkCommandState stateObject) {
			// Deletion has no edit check; only the bookmarks option gates it.
			return true;
		}
		/// <summary>
		/// This is a linear search that returns the first match, so with duplicate names each state
		/// deletes only the earliest one.
		/// </summary>
		int GetIndex(string name) {
			List<Bookmark> bookmarks = PieceTable.GetBookmarks(true);
			for (int i = 0; i < bookmarks.Count; i++) {
				if (bookmarks[i].Name == name)
					return i;
			}
			return -1;
		}
	}
	#endregion
	public static class CommandFactory {
		/// <summary>
		/// Each CommandType maps to one class, which Create constructs with exactly a
		/// CommandManager and a Hashtable, so every class listed needs a public constructor with
		/// that signature. A duplicate key would make the collection initializer throw when the
		/// class is first used. A type not listed here makes Create throw.
		/// </summary>
		static Dictionary<CommandType, Type> CommandsDictionary = new Dictionary<CommandType, Type>
		{
			{ CommandType.LoadPieceTable , typeof(LoadPieceTableCommand) },
			{ CommandType.OpenDocument , typeof(OpenDocumentCommand) },
			{ CommandType.SaveDocument , typeof(SaveDocumentCommand) },
			{ CommandType.NewDocument , typeof(NewDocumentCommand) },
			{ CommandType.SaveAsDocument , typeof(SaveAsDocumentCommand) },
			{ CommandType.ReloadDocument , typeof(ReloadDocumentCommand) },
			{ CommandType.CheckSpelling , typeof(CheckSpellingCommand) },
			{ CommandType.AddWordToDictionary , typeof(AddWordToDictionaryCommand) },
			{ CommandType.DeleteRuns , typeof(DeleteRunsCommand) },
			{ CommandType.InsertSimpleRun , typeof(InsertTextCommand) },
			{ CommandType.ChangeCharacterProperty , typeof(ChangeCharacterFormattingCommand) },
			{ CommandType.ChangeTextBuffer , typeof(ChangeTextBufferCommand) },
			{ CommandType.ApplyCharacterStyle , typeof(ApplyCharacterStyleCommand) },
			{ CommandType.ChangeCharacterPropertiesUseValue , typeof(ChangeCharacterFormattingUseValueCommand) },
			{ CommandType.InsertParagraph , typeof(InsertParagraphCommand) },
			{ CommandType.MergeParagraphs , typeof(MergeParagraphsCommand) },
			{ CommandType.ChangeParagraphProperty , typeof(ChangeParagraphFormattingCommand) },
			{ CommandType.ApplyParagraphStyle , typeof(ApplyParagraphStyleCommand) },
			{ CommandType.ChangeParagraphPropertiesUseValue , typeof(ChangeParagraphFormattingUseValueCommand) },
			{ CommandType.InsertSection , typeof(InsertSectionCommand) },
			{ CommandType.MergeSections , typeof(MergeSectionsCommand) },
			{ CommandType.ChangeSectionProperties , typeof(ChangeSectionFormattingCommand) },
			{ CommandType.CreateBookmark , typeof(CreateBookmarkCommand) },
			{ CommandType.DeleteBookmark , typeof(DeleteBookmarkCommand) },
			{ CommandType.InsertInlinePicture , typeof(InsertInlinePictureCommand) },
			{ CommandType.ChangeInlineObjectProperties , typeof(ChangeInlineObjectCommand) },
			{ CommandType.LoadInlinePictures , typeof(LoadInlinePicturesCommand) },
			{ CommandType.UpdateInlinePictures , typeof(UpdateInlinePicturesCommand) },
			{ CommandType.DelayedPrint, typeof(DelayedPrintCommand) },
			{ CommandType.ChangeDefaultTabWidth , typeof(ChangeDefaultTabWidthCommand) },
			{ CommandType.ChangePageColor, typeof(ChangePageColorCommand) },
			{ CommandType.SaveMergedDocument , typeof(SaveMergedDocumentCommand) },
			{ CommandType.ChangeDifferentOddAndEvenPages , typeof(ChangeDifferentOddAndEvenPagesCommand) },
			{ CommandType.ApplyNumberingList , typeof(ApplyNumberingListCommand) },
			{ CommandType.AddNumberingList , typeof(AddNumberingListCommand) },
			{ CommandType.DeleteNumberingList , typeof(DeleteNumberingListCommand) },
			{ CommandType.AddAbstractNumberingList , typeof(AddAbstractNumberingListCommand) },
			{ CommandType.DeleteAbstractNumberingList , typeof(DeleteAbstractNumberingListCommand) },
			{ CommandType.ChangeListLevelCharacterProperties , typeof(ChangeListLevelCharacterPropertiesCommand) },
			{ CommandType.ChangeListLevelParagraphProperties , typeof(ChangeListLevelParagraphPropertiesCommand) },
			{ CommandType.ChangeListLevelProperties , typeof(ChangeListLevelPropertiesCommand) },
			{ CommandType.ChangeIOverrideListLevel , typeof(ChangeIOverrideListLevelCommand) },
			{ CommandType.DeleteTabAtParagraph , typeof(DeleteTabAtParagraphWebCommand) },
			{ CommandType.InsertTabToParagraph , typeof(InsertTabToParagraphWebCommand) },
			{ CommandType.CreateStyleLink , typeof(CreateStyleLinkCommand) },
			{ CommandType.DeleteStyleLink , typeof(DeleteStyleLinkCommand) },
			{ CommandType.InsertField , typeof(InsertFieldCommand) },
			{ CommandType.FieldUpdate , typeof(FieldUpdateCommand) },
			{ CommandType.HyperlinkInfoChanged , typeof(HyperlinkInfoChangedCommand) },
			{ CommandType.DeleteField , typeof(DeleteFieldCommand) },
			{ CommandType.CreateHeader , typeof(CreateHeaderCommand) },
			{ CommandType.CreateFooter , typeof(CreateFooterCommand) },
			{ CommandType.ChangeHeaderIndex , typeof(ChangeHeaderIndexCommand) },
			{ CommandType.ChangeFooterIndex , typeof(ChangeFooterIndexCommand) },
			{ CommandType.CreateTable , typeof(CreateTableCommand) },
			{ CommandType.RemoveTable , typeof(RemoveTableCommand) },
			{ CommandType.ShiftTableStartPosition , typeof(ShiftTableStartPositionCommand) },
			{ CommandType.ChangeTableCell , typeof(ChangeTableCellCommand) },
			{ CommandType.ChangeTableCellProperty , typeof(ChangeTableCellPropertyCommand) },
			{ CommandType.ChangeTableRow , typeof(ChangeTableRowCommand) },
			{ CommandType.ChangeTableRowProperty , typeof(ChangeTableRowPropertyCommand) },
			{ CommandType.ChangeTable , typeof(ChangeTableCommand) },
			{ CommandType.ChangeTableProperty , typeof(ChangeTablePropertyCommand) },
			{ CommandType.SplitTableCellHorizontally , typeof(SplitTableCellHorizontallyCommand) },
			{ CommandType.MergeTableCellHorizontally , typeof(MergeTableCellHorizontallyCommand) },
			{ CommandType.InsertTableRow , typeof(InsertTableRowCommand) },
			{ CommandType.RemoveTableRow , typeof(RemoveTableRowCommand) },
			{ CommandType.RemoveTableCell , typeof(RemoveTableCellCommand) },
			{ CommandType.InsertTableCell , typeof(InsertTableCellCommand) },
			{ CommandType.ApplyTableStyle , typeof(ApplyTableStyleCommand) },
			{ CommandType.LoadFontInfo , typeof(LoadFontInfoCommand) },
			{ CommandType.ChangeCharacterProperties , typeof(ChangeCharacterPropertiesCommand) },
			{ CommandType.ChangeParagraphProperties , typeof(ChangeParagraphPropertiesCommand) },
			{ CommandType.InsertAnchoredPicture , typeof(InsertAnchoredPictureCommand) },
			{ CommandType.ChangeAnchorInfoProperty , typeof(ChangeAnchorInfoPropertyCommand) },
			{ CommandType.ChangeAnchoredPictureSize , typeof(ChangeAnchoredPictureSizeCommand) },
			{ CommandType.ChangeAnchoredTextBoxSize , typeof(ChangeAnchoredTextBoxSizeCommand) },
			{ CommandType.InsertAnchoredTextBox , typeof(InsertFloatingTextBoxCommand) },
			{ CommandType.ChangeAnchoredObjectShapeProperty , typeof(ChangeShapePropertyCommand) },
			{ CommandType.ChangeTextBoxProperties , typeof(ChangeTextBoxPropertiesCommand) },
};
		/// <summary>
		/// A new command object is built for every parameter table, and nothing but the static map
		/// is shared between calls.
		/// </summary>
		public static WebRichEditCommand Create(CommandManager commandManager, Hashtable parameters) {
			// The command type is stored under the CommandType key. The unboxing cast throws unless the boxed
			// value is the enum or its underlying integer type.
			CommandType type = (CommandType)parameters[JSONImportHelper.StringKey(JSONCommandParametersProperty.CommandType)];
			Type webRichEditcommand;
			// An unknown type throws a plain Exception rather than returning null.
			if(CommandsDictionary.TryGetValue(type, out webRichEditcommand))
				return Activator.CreateInstance(webRichEditcommand, new object[] { commandManager, parameters }) as WebRichEditCommand;
			throw new Exception("Command Not Found");
		}
		public static DocumentHandlerResponse ExecuteCommands(RichEditWorkSession workSession, Guid clientGuid, ASPxRichEdit control, NameValueCollection parameters) {
		  // The manager lives only for this call, so state that must survive between requests,
		  // such as LastExecutedEditCommandId, is kept on the work session's document model.
		  CommandManager commandManager = new CommandManager(workSession, clientGuid, control);
		  return commandManager.ExecuteCommands(parameters);
		}
	}
}
