/*
 * Holds the formatting caches exchanged between server and client editor, plus a list of extra
 * piece tables to send. ToHashtable exports queued piece tables the client does not have yet. When
 * a model is present it rebuilds the character and paragraph caches from that model, then gathers
 * every cache under string keys. FromHashtable does the reverse: it loads the client's caches,
 * rebuilds the model's paragraph and character formatting caches in index order, and refills the
 * row and cell property caches. The set of loaded piece-table ids comes from the caller and is
 * updated here, so it remembers what was sent across calls.
 */
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Model.History;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System;
namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Describes one piece table to export: where to start, how much data to send, the chunk size,
	/// and which piece table it hangs under.
	/// </summary>
	public class LoadPieceTableParameters {
		private int maxDataLength;
		private int maxChunkLength;
		private int startPosition;
		private PieceTable parentPieceTable;
		public PieceTable PieceTable { get; private set; }
		public int ParentPieceTableId {
			// -1 marks a piece table with no parent.
			get {return parentPieceTable != null ? parentPieceTable.Id : -1;}
		}
		public LoadPieceTableParameters(PieceTable parentPieceTable, PieceTable pieceTable, int startPosition, int maxDataLength = ChunkCollector.DefaultRequestLength, int maxChunkLength = ChunkCollector.DefaultChunkLength) {
			this.parentPieceTable = parentPieceTable;
			this.PieceTable = pieceTable;
			this.startPosition = startPosition;
			this.maxDataLength = maxDataLength;
			this.maxChunkLength = maxChunkLength;
		}
		/// <summary>
		/// Sends the whole piece table from position 0. The data length is the last log position
		/// plus one, so a table ending at position 99 yields 100 positions, 0 through 99.
		/// </summary>
		public LoadPieceTableParameters(PieceTable parentPieceTable, PieceTable pieceTable, int maxChunkLength = ChunkCollector.DefaultChunkLength)
			: this(parentPieceTable, pieceTable, 0, (pieceTable.DocumentEndLogPosition).ToInt() + 1, maxChunkLength) {
		}
		/// <summary>
		/// Passes the shared WebCaches, the start position and both length limits on to
		/// PieceTableExporter.
		/// </summary>
		public Hashtable ToHashtable(WebCaches webCaches) {
			return PieceTableExporter.ToHashtable(PieceTable, webCaches, startPosition, maxDataLength, maxChunkLength);
		}
	}
	public class WebCaches {
		public CharacterFormattingExporter CharacterFormattingExporter { get; private set; }
		public WebCaches() : this(null, null, null) { }
		/// <summary>
		/// Ids of piece tables the client already has. The set is shared with the caller and filled
		/// in by ToHashtable.
		/// </summary>
		HashSet<int> loadedPieceTableIds;
		public ParagraphFormattingExporter ParagraphFormattingExporter = new ParagraphFormattingExporter();
		public ListLevelFormattingExporter ListLevelFormattingExporter = new ListLevelFormattingExporter();
		public TableRowPropertiesCache TableRowPropertiesCache = new TableRowPropertiesCache();
		public WebFontInfoCache fontInfoCache;
		public TableCellPropertiesCache TableCellPropertiesCache;
		DevExpress.XtraRichEdit.Model.DocumentModel documentModel;
		/// <summary>
		/// Piece tables queued for ToHashtable. Each non-main one is skipped once its id is in
		/// loadedPieceTableIds.
		/// </summary>
		public List<LoadPieceTableParameters> AdditionalPieceTables;
		public WebCaches(HashSet<int> loadedPieceTableIds, WebFontInfoCache fontInfoCache, DevExpress.XtraRichEdit.Model.DocumentModel documentModel) {
			this.loadedPieceTableIds = loadedPieceTableIds;
			this.documentModel = documentModel;
			this.fontInfoCache = fontInfoCache;
			this.CharacterFormattingExporter = new CharacterFormattingExporter(fontInfoCache);
			this.ParagraphFormattingExporter = new ParagraphFormattingExporter();
			this.ListLevelFormattingExporter = new ListLevelFormattingExporter();
			this.TableRowPropertiesCache = new TableRowPropertiesCache();
			this.TableCellPropertiesCache = new TableCellPropertiesCache();
			AdditionalPieceTables = new List<LoadPieceTableParameters>();
		}
		/// <summary>
		/// Both parameters only affect the font section, which is left out entirely when
		/// clientFontInfoCacheLength has no value.
		/// </summary>
		public Hashtable ToHashtable(bool forceIncludeAllFonts, int? clientFontInfoCacheLength) {
			Hashtable additionalPieceTables = new Hashtable();
			for (int i = 0; i < AdditionalPieceTables.Count; i++) {
				LoadPieceTableParameters sendingParameters = AdditionalPieceTables[i];
				PieceTable pieceTable = sendingParameters.PieceTable;
				// The main piece table is exported every time, and any other table only the first
				// time its id is seen. The id is recorded at once, so a repeat of a non-main table
				// later in the same list is skipped as well.
				if (pieceTable.IsMain || !loadedPieceTableIds.Contains(pieceTable.Id)) {
					loadedPieceTableIds.Add(pieceTable.Id);
					additionalPieceTables.Add(pieceTable.Id, new Hashtable {
						{ (int)JSONAdditionalPieceTableOptionsProperty.DocumentInfoType, (int)ExportHelper.GetDocumentInfoType(pieceTable) },
						{ (int)JSONAdditionalPieceTableOptionsProperty.PieceTableData, sendingParameters.ToHashtable(this) },
						{ (int)JSONAdditionalPieceTableOptionsProperty.ParentPieceTableId, sendingParameters.ParentPieceTableId }
					});
				}
			}
			// With a model attached, the character and paragraph exporter caches are emptied and
			// refilled so that entry i mirrors item i of the model's cache. For example, a model
			// with 3 paragraph formattings exports keys 0, 1 and 2.
			if (documentModel != null) {
				CharacterFormattingExporter.Cache.Clear();
				ParagraphFormattingExporter.Cache.Clear();
				for (int i = 0; i < documentModel.Cache.CharacterFormattingCache.Count; i++) {
					CharacterFormattingExporter.RegisterItem(i, documentModel.Cache.CharacterFormattingCache[i], new DictionaryEntry[0]);
				}
				for (int i = 0; i < documentModel.Cache.ParagraphFormattingCache.Count; i++) {
					ParagraphFormattingExporter.RegisterItem(i, documentModel.Cache.ParagraphFormattingCache[i], new DictionaryEntry[0]);
				}
			}
			// Each location key is the decimal string of its enum value. The row and cell caches
			// are added in the form getFinalHashtable returns.
			Hashtable result = new Hashtable {
				{ ((int)JSONDocumentCachesExportLocation.CharacterPropertiesCache).ToString(), CharacterFormattingExporter.Cache },
				{ ((int)JSONDocumentCachesExportLocation.ParagraphPropertiesCache).ToString(), ParagraphFormattingExporter.Cache },
				{ ((int)JSONDocumentCachesExportLocation.ListLevelPropertiesCache).ToString(), ListLevelFormattingExporter.Cache },
				{ ((int)JSONDocumentCachesExportLocation.TableRowPropertiesCache).ToString(), TableRowPropertiesCache.getFinalHashtable() },
				{ ((int)JSONDocumentCachesExportLocation.TableCellPropertiesCache).ToString(), TableCellPropertiesCache.getFinalHashtable() },
				{ ((int)JSONDocumentCachesExportLocation.AdditionalPieceTables).ToString(), additionalPieceTables }
			};
			if (clientFontInfoCacheLength.HasValue) {
				var fontInfoCacheHash = fontInfoCache.ToHashtable(clientFontInfoCacheLength.Value, forceIncludeAllFonts);
				result.Add(((int)JSONDocumentCachesExportLocation.FontInfoCache).ToString(), fontInfoCacheHash);
			}
			return result;
		}
		/// <summary>
		/// Replaces a dictionary's contents with a JSON table's entries, converting each key with
		/// Convert.ToInt32 so a key such as "5" becomes 5. A value that is not a Hashtable throws
		/// InvalidCastException, and two keys that convert to the same number, such as "5" and
		/// "05", make Dictionary.Add throw.
		/// </summary>
		static void PushHashtableToExporter(Dictionary<int, Hashtable> cache, Hashtable from) {
			cache.Clear();
			foreach (DictionaryEntry ht in from) {
				cache.Add(Convert.ToInt32(ht.Key), (Hashtable)ht.Value);
			}
		}
		/// <summary>
		/// Clears the model's formatting cache and rebuilds it from client data, so the exporter
		/// caches, font cache and model line up index for index. Each count mismatch throws a plain
		/// Exception, leaving the steps before it already applied.
		/// </summary>
		public void FromHashtable(Hashtable hashtable, WebCaches webCaches, DevExpress.XtraRichEdit.Model.DocumentModel documentModel) {
			Hashtable charPropsCache = JSONImportHelper.HtValue<Hashtable>(hashtable, JSONCachesDataProperty.CharacterPropertiesCache);
			Hashtable paraPropsCache = JSONImportHelper.HtValue<Hashtable>(hashtable, JSONCachesDataProperty.ParagraphPropertiesCache);
			Hashtable listLevelPropertiesCache = JSONImportHelper.HtValue<Hashtable>(hashtable, JSONCachesDataProperty.ListLevelPropertiesCache);
			Hashtable tableRowPropertiesCache = JSONImportHelper.HtValue<Hashtable>(hashtable, JSONCachesDataProperty.TableRowPropertiesCache);
			Hashtable tableCellPropertiesCache = JSONImportHelper.HtValue<Hashtable>(hashtable, JSONCachesDataProperty.TableCellPropertiesCache);
			Hashtable jsonFontInfoCache = JSONImportHelper.HtValue<Hashtable>(hashtable, JSONCachesDataProperty.FontInfoCache);
			PushHashtableToExporter(CharacterFormattingExporter.Cache, charPropsCache);
			PushHashtableToExporter(ParagraphFormattingExporter.Cache, paraPropsCache);
			PushHashtableToExporter(ListLevelFormattingExporter.Cache, listLevelPropertiesCache);
			// Fonts are imported before character formatting because character RestoreInfo takes
			// fontInfoCache. The count check rejects a font table whose entries did not all end up
			// in the inner cache.
			fontInfoCache.ImportFromHashtable(jsonFontInfoCache);
			if (jsonFontInfoCache.Count != fontInfoCache.InnerCacheTable.Count)
				throw new Exception("Importing: fontInfoCache.InnerCacheTable.Count != jsonFontInfoCache.Count");
			documentModel.Cache.Clear();
			// Entries are taken in ascending key order so they are added in index order. An index
			// the model cache already holds is reused and overwritten by RestoreInfo; otherwise a
			// new formatting object is created on the main piece table.
			foreach (KeyValuePair<int, Hashtable> ht in ParagraphFormattingExporter.Cache.OrderBy(ht => ht.Key)) {
				ParagraphFormattingBase newPara = ht.Key < documentModel.Cache.ParagraphFormattingCache.Count ? documentModel.Cache.ParagraphFormattingCache[ht.Key] : new ParagraphFormattingBase(documentModel.MainPieceTable, documentModel, 0, 0);
				ParagraphFormattingExporter.RestoreInfo(ht.Value, newPara);
				documentModel.Cache.ParagraphFormattingCache.AddItem(newPara);
			}
			if (ParagraphFormattingExporter.Cache.Count != documentModel.Cache.ParagraphFormattingCache.Count)
				throw new Exception("Importing: ParagraphFormattingCache.Cache.Count != documentModel.Cache.ParagraphFormattingCache.Count");
			foreach (KeyValuePair<int, Hashtable> ht in CharacterFormattingExporter.Cache.OrderBy(ht => ht.Key)) {
				// This follows the paragraph pattern with the condition written the other way
				// round, and RestoreInfo here also receives the font cache and the model.
				CharacterFormattingBase newChar = ht.Key >= documentModel.Cache.CharacterFormattingCache.Count ? new CharacterFormattingBase(documentModel.MainPieceTable, documentModel, 0, 0) : documentModel.Cache.CharacterFormattingCache[ht.Key];
				CharacterFormattingExporter.RestoreInfo(ht.Value, newChar, fontInfoCache, documentModel);
				documentModel.Cache.CharacterFormattingCache.AddItem(newChar);
			}
			if (CharacterFormattingExporter.Cache.Count != documentModel.Cache.CharacterFormattingCache.Count)
				throw new Exception("Importing: CharacterFormattingExporter.Cache.Count != documentModel.Cache.CharacterFormattingCache.Count");
			// Copying into a string array expects every key to be a string. Plain string order
			// would put "10" before "2", while the numeric sort gives 2 then 10.
			var trpcOrderedKeys = new string[tableRowPropertiesCache.Count];
			tableRowPropertiesCache.Keys.CopyTo(trpcOrderedKeys, 0);
			// Keys sort as numbers, so each entry gets back its index in TableRowPropertiesCache.
			trpcOrderedKeys = trpcOrderedKeys.OrderBy(i => Convert.ToInt32(i)).ToArray();
			// Each row entry becomes a new TableRowProperties on the main piece table. It is
			// filled from its Hashtable, wrapped in an exporter and appended to this cache in key
			// order.
			for (int i = 0; i < trpcOrderedKeys.Length; i++) {
				DevExpress.XtraRichEdit.Model.TableRowProperties rowProperties = new TableRowProperties(documentModel.MainPieceTable);
				TableRowPropertiesExporter.FromHashtable((Hashtable)tableRowPropertiesCache[trpcOrderedKeys[i]], rowProperties);
				var trpe = new TableRowPropertiesExporter(rowProperties);
				this.TableRowPropertiesCache.AddItem(trpe);
			}
			var tcpKeyOrderedKeys = new string[tableCellPropertiesCache.Count];
			tableCellPropertiesCache.Keys.CopyTo(tcpKeyOrderedKeys, 0);
			// Cell entries need no sorting, because each one is stored under its own key converted
			// to int rather than by position.
			for (int i = 0; i < tcpKeyOrderedKeys.Length; i++) {
				var hkey = tcpKeyOrderedKeys[i];
				TableCellPropertiesCache.AddToHashtableCache(Convert.ToInt32(hkey), (Hashtable)tableCellPropertiesCache[hkey]);
			}
		}
	}
}
