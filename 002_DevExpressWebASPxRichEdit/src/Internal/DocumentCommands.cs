using System;
using System.Collections;
using System.IO;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.Internal;
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region LoadPieceTableCommand
	/// <summary>
	/// Sends the client a piece of a sub-document (the main text, a header, a footer): its chunks, paragraphs,
	/// bookmarks, fields and tables from the start position; the piece table counts as loaded afterwards.
	/// </summary>
	public class LoadPieceTableCommand : WebRichEditCommand {
		public LoadPieceTableCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters, commandManager.WorkSession.RichEdit.DocumentModel) {
		}
		public override CommandType Type { get { return CommandType.LoadPieceTable; } }
		protected override bool IsEnabled() {
			return PieceTable != null;
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			int startPosition = JSONImportHelper.HtValue<int>(ServerParameters, JSONEnumLoadPieceTableCommandParameters.StartPosition);
			int length = JSONImportHelper.HtValue<int>(ServerParameters, JSONEnumLoadPieceTableCommandParameters.Length);
			int maxChunkLength = JSONImportHelper.HtValue<int>(ServerParameters, JSONEnumLoadPieceTableCommandParameters.MaxChunkLength);
			Hashtable pieceTable = PieceTableExporter.ToHashtable(PieceTable, WebCaches, startPosition, length, maxChunkLength);
			foreach(DictionaryEntry entry in pieceTable)
				serverParamsResult[entry.Key] = entry.Value;
			Client.LoadedPieceTableIds.Add(PieceTable.Id);
		}
	}
	#endregion
	#region LoadFontInfoCommand
	/// <summary>
	/// Adds a font the client asks for to the session's font cache and answers with its index there.
	/// </summary>
	public class LoadFontInfoCommand : WebRichEditCommand {
		public LoadFontInfoCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters, commandManager.WorkSession.RichEdit.DocumentModel) {
		}
		public override CommandType Type { get { return CommandType.LoadFontInfo; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			WebFontInfo fontInfo = FontInfoExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONLoadFontInfoCommand.FontInfo));
			int index = WorkSession.FontInfoCache.AddItem(fontInfo);
			ExportHelper.HtAdd(serverParamsResult, JSONLoadFontInfoCommand.FontInfoIndex, index);
		}
	}
	#endregion
	#region DocumentCommandBase
	/// <summary>
	/// Opening, creating, saving and reloading the session's document through its document server, in the
	/// work directory of the client; a command that replaces the document answers with the new one.
	/// </summary>
	public abstract class DocumentCommandBase : WebRichEditCommand {
		protected DocumentCommandBase(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters, null) {
		}
		/// <summary>The file named in the request, in the client's work directory.</summary>
		protected string GetRequestedFilePath() {
			string fileName = JSONImportHelper.HtString(ServerParameters, JSONInitSessionProperty.FileName, true);
			return Path.GetFullPath(Path.Combine(UrlUtils.ResolvePhysicalPath(Client.WorkDirectory), fileName));
		}
		protected void OpenDocument(string filePath) {
			WorkSession.RichEdit.LoadDocument(filePath, XtraRichEdit.DocumentFormat.PlainText);
			SetCurrentFile(filePath);
		}
		protected void SaveDocument(string filePath) {
			WorkSession.RichEdit.SaveDocument(filePath, XtraRichEdit.DocumentFormat.PlainText);
			SetCurrentFile(filePath);
		}
		/// <summary>The session holds the file open from now on (the file manager's conflict check sees it), no longer the one before.</summary>
		protected void SetCurrentFile(string filePath) {
			if(!string.IsNullOrEmpty(WorkSession.CurrentFileName))
				WorkSessions.OpenedFiles.Remove(Path.GetFullPath(WorkSession.CurrentFileName));
			WorkSession.CurrentFileName = filePath;
			if(!string.IsNullOrEmpty(filePath))
				WorkSessions.OpenedFiles.Add(Path.GetFullPath(filePath));
		}
		/// <summary>The new document and its caches, as the client's initial load gets them; every client starts loading afresh.</summary>
		protected void AddDocument(Hashtable serverParamsResult) {
			Client.Reset();
			WebCaches caches = new WebCaches(Client.LoadedPieceTableIds, WorkSession.FontInfoCache, DocumentModel);
			ExportHelper.HtAdd(serverParamsResult, JSONInitSessionProperty.FileName, Path.GetFileName(WorkSession.CurrentFileName));
			ExportHelper.HtAdd(serverParamsResult, JSONInitSessionProperty.Document, DocumentModelExporter.ToHashtable(true, Manager, DocumentModel, caches));
			ExportHelper.HtAdd(serverParamsResult, JSONInitSessionProperty.Caches, caches.ToHashtable(true, 0));
		}
	}
	#endregion
	public class OpenDocumentCommand : DocumentCommandBase {
		public OpenDocumentCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.OpenDocument; } }
		protected override bool IsEnabled() {
			return Client.RichEditBehaviorOptions.Open.IsAllowed();
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			OpenDocument(GetRequestedFilePath());
			AddDocument(serverParamsResult);
		}
	}
	public class NewDocumentCommand : DocumentCommandBase {
		public NewDocumentCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.NewDocument; } }
		protected override bool IsEnabled() {
			return Client.RichEditBehaviorOptions.CreateNew.IsAllowed();
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			WorkSession.RichEdit.CreateNewDocument();
			SetCurrentFile(string.Empty);
			AddDocument(serverParamsResult);
		}
	}
	/// <summary>Opens the session's file again, dropping the changes not saved.</summary>
	public class ReloadDocumentCommand : DocumentCommandBase {
		public ReloadDocumentCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ReloadDocument; } }
		protected override bool IsEnabled() {
			return !string.IsNullOrEmpty(WorkSession.CurrentFileName);
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			OpenDocument(WorkSession.CurrentFileName);
			AddDocument(serverParamsResult);
		}
	}
	/// <summary>Saves the document to the file it came from.</summary>
	public class SaveDocumentCommand : DocumentCommandBase {
		public SaveDocumentCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.SaveDocument; } }
		protected override bool IsEnabled() {
			return !Client.ReadOnly && Client.RichEditBehaviorOptions.Save.IsAllowed() && !string.IsNullOrEmpty(WorkSession.CurrentFileName);
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			SaveDocument(WorkSession.CurrentFileName);
		}
	}
	/// <summary>Saves the document under the name in the request; the session holds that file from then on.</summary>
	public class SaveAsDocumentCommand : DocumentCommandBase {
		public SaveAsDocumentCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.SaveAsDocument; } }
		protected override bool IsEnabled() {
			return !Client.ReadOnly && Client.RichEditBehaviorOptions.SaveAs.IsAllowed();
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			SaveDocument(GetRequestedFilePath());
			ExportHelper.HtAdd(serverParamsResult, JSONInitSessionProperty.FileName, Path.GetFileName(WorkSession.CurrentFileName));
		}
	}
	/// <summary>
	/// Saves the document as mail merge output under the name in the request; the session's own file stays.
	/// The stand-in document server merges no fields: the document is written as it is.
	/// </summary>
	public class SaveMergedDocumentCommand : DocumentCommandBase {
		public SaveMergedDocumentCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.SaveMergedDocument; } }
		protected override bool IsEnabled() {
			return Client.RichEditBehaviorOptions.SaveAs.IsAllowed();
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			string currentFileName = WorkSession.CurrentFileName;
			WorkSession.RichEdit.SaveDocument(GetRequestedFilePath(), XtraRichEdit.DocumentFormat.PlainText);
			WorkSession.RichEdit.DocumentModel.DocumentSaveOptions.CurrentFileName = currentFileName;
		}
	}
	#region AddWordToDictionaryCommand
	/// <summary>
	/// Adds the word the user chose to the client's custom dictionary, so later checks pass it.
	/// </summary>
	public class AddWordToDictionaryCommand : WebRichEditCommand {
		public AddWordToDictionaryCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters, null) {
		}
		public override CommandType Type { get { return CommandType.AddWordToDictionary; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			string word = JSONImportHelper.HtString(ServerParameters, JSONCheckSpellingCommand.AddedWord, true);
			Guid customDictionaryGuid = Guid.Parse(JSONImportHelper.HtString(ServerParameters, JSONCheckSpellingCommand.CustomDictionaryGuid, true));
			RichEditSpellCheckerCustomDictionaryHelper.AddWordToCustomDictionary(word, customDictionaryGuid);
		}
	}
	#endregion
}
