/*
 * Base class for every client command. The constructor reads the incremental ids, font cache
 * length, sub-document id and server parameters from the request table. Execute runs the subclass
 * only when IsEnabled allows it, but always adds the command type, id and caches to the reply. The
 * piece table is found lazily by sub-document id, and the document model falls back to the work
 * session's model when none is passed in.
 */
using System;
using System.Collections;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public abstract class WebRichEditCommand {
		#region Properties
		protected WebCaches WebCaches { get; set; }
		protected PieceTable PieceTable { 
			get {
				// The table is searched on first use and cached; if no piece table matches, null
				// is returned and the search runs again on the next access.
				if (this.pieceTable == null && this.subDocumentId >= 0) {
					foreach (PieceTable pieceTable in DocumentModel.GetPieceTables(true))
						if (pieceTable.Id == this.subDocumentId) {
							this.pieceTable = pieceTable;
							break;
						}
				}
				return this.pieceTable; 
			} 
		}
		protected CommandManager Manager { get; private set; }
		/// <summary>
		/// A null model passed to the constructor means the session's model is read on every
		/// access.
		/// </summary>
		protected DocumentModel DocumentModel { get { return this.documentModel ?? Manager.WorkSession.RichEdit.DocumentModel; } }
		protected Hashtable ServerParameters { get; private set; }
		DocumentModel documentModel;
		PieceTable pieceTable;
		int subDocumentId;
		public abstract CommandType Type { get; }
		public int IncrementalId { get; private set; }
		public int? EditIncrementalId { get; private set; }
		protected internal int? ClientFontInfoCacheLength { get; set; } 
		protected WorkSessionClient Client { get { return Manager.Client; } }
		protected RichEditWorkSession WorkSession { get { return Manager.WorkSession; } }
		/// <summary>
		/// Modification commands use negative CommandType values; for example, a type of -3 counts
		/// as a modification and 3 does not.
		/// </summary>
		public bool IsModification { get { return Type < 0; } }
		#endregion
		protected WebRichEditCommand(CommandManager commandManager, Hashtable parameters, DocumentModel documentModel) {
			this.documentModel = documentModel;
			// WebCaches receives the constructor argument, which may be null, not the
			// DocumentModel property.
			WebCaches = new WebCaches(commandManager.Client.LoadedPieceTableIds, commandManager.WorkSession.FontInfoCache, documentModel);
			Manager = commandManager;
			Initialize(parameters);
		}
		void Initialize(Hashtable commandParameters) {
			string serverParamsKey = JSONImportHelper.StringKey(JSONCommandParametersProperty.ServerParams);
			string incrementalIdKey = JSONImportHelper.StringKey(JSONCommandParametersProperty.IncId);
			string editIncrementalKey = JSONImportHelper.StringKey(JSONCommandParametersProperty.EditIncId);
			string fontInfoCacheLengthKey = JSONImportHelper.StringKey(JSONCommandParametersProperty.FontInfoCacheLength);
			string subDocumentIdKey = JSONImportHelper.StringKey(JSONCommandParametersProperty.SubDocumentId);
			// IncId is required, whereas EditIncId and FontInfoCacheLength stay null when absent
			// and a missing sub-document id becomes -1.
			IncrementalId = JSONImportHelper.HtValue<int>(commandParameters, JSONCommandParametersProperty.IncId);
			this.subDocumentId = commandParameters.ContainsKey(subDocumentIdKey)? Convert.ToInt32(commandParameters[subDocumentIdKey]): -1;
			if (commandParameters.ContainsKey(editIncrementalKey))
				EditIncrementalId = JSONImportHelper.HtValue<int>(commandParameters, JSONCommandParametersProperty.EditIncId);
			if (commandParameters.ContainsKey(fontInfoCacheLengthKey))
				ClientFontInfoCacheLength = JSONImportHelper.HtValue<int>(commandParameters, JSONCommandParametersProperty.FontInfoCacheLength);
			// A missing ServerParams entry becomes an empty table, so subclasses never read from a
			// null table.
			ServerParameters = (Hashtable)commandParameters[serverParamsKey] ?? new Hashtable();
		}
		protected internal Hashtable Execute() {
			Hashtable serverParamsResult = new Hashtable();
			Hashtable commandResult = new Hashtable();
			// A disabled command is skipped but still answers with its type, id and caches.
			if (IsEnabled())
				ExecuteInternal(commandResult, serverParamsResult);
			ExportHelper.HtAdd<int>(commandResult, JSONCommandParametersProperty.CommandType, (int)Type);
			ExportHelper.HtAdd<int>(commandResult, JSONCommandParametersProperty.IncId, IncrementalId);
			ExportHelper.HtAdd<Hashtable>(commandResult, JSONCommandParametersProperty.Caches, WebCaches.ToHashtable(false, ClientFontInfoCacheLength));
			// ServerParams is added to the reply only when the command wrote something into it.
			if (serverParamsResult.Count > 0)
				ExportHelper.HtAdd<Hashtable>(commandResult, JSONCommandParametersProperty.ServerParams, serverParamsResult);
			return commandResult;
		}
		#region Abstract
		protected abstract bool IsEnabled();
		protected abstract void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult);
		#endregion
	}
}
