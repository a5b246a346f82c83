/*
 * Serializes a list level as three indexes into formatting caches rather than as inline
 * properties. Export registers the character, paragraph and list level properties with the shared
 * WebCaches exporters under their document cache indexes, and writes only those indexes. Import
 * resolves the character and paragraph indexes against the document model's caches. It resolves
 * the list level index against the JSON already held in WebCaches, so those caches must be filled
 * before levels are read.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class NumberingListLevelExporter {
		#region ToHashtable
		public static Hashtable ToHashtable(ListLevel listLevel, WebCaches webCaches) {
			Hashtable result = new Hashtable();
			DocumentCache cache = listLevel.DocumentModel.Cache;
			int chIndex = listLevel.CharacterProperties.Index;
			int pIndex = listLevel.ParagraphProperties.Index;
			int llIndex = listLevel.ListLevelProperties.Index;
			webCaches.CharacterFormattingExporter.RegisterItem(chIndex, cache.CharacterFormattingCache[chIndex]);
			webCaches.ParagraphFormattingExporter.RegisterItem(pIndex, cache.ParagraphFormattingCache[pIndex]);
			webCaches.ListLevelFormattingExporter.RegisterItem(llIndex, listLevel.ListLevelProperties);
			ExportHelper.HtAdd(result, JSONNumberingListLevelProperty.CharacterPropertiesIndex, chIndex);
			ExportHelper.HtAdd(result, JSONNumberingListLevelProperty.ParagraphPropertiesIndex, pIndex);
			ExportHelper.HtAdd(result, JSONNumberingListLevelProperty.ListLevelPropertiesIndex, llIndex);
			return result;
		}
		#endregion
		#region FromHashtable
		public static void FromHashtable(DocumentModel documentModel, ListLevel listLevel, Hashtable jsonLevel, WebCaches webCaches) {
			int chIndex = JSONImportHelper.HtValue<int>(jsonLevel, JSONNumberingListLevelProperty.CharacterPropertiesIndex); 
			int pIndex = JSONImportHelper.HtValue<int>(jsonLevel, JSONNumberingListLevelProperty.ParagraphPropertiesIndex);
			int llIndex = JSONImportHelper.HtValue<int>(jsonLevel, JSONNumberingListLevelProperty.ListLevelPropertiesIndex);
			// The list level properties come from the JSON stored in WebCaches under llIndex, not
			// from the document model cache.
			Hashtable listLevelJson = webCaches.ListLevelFormattingExporter.Cache[llIndex];
			CharacterFormattingBase chFb;
			// The index is checked against the cache count, and an out-of-range value, such as 12
			// in a cache of 10 entries, stops the import with an exception that names the index.
			if (chIndex < documentModel.Cache.CharacterFormattingCache.Count)
				chFb = documentModel.Cache.CharacterFormattingCache[chIndex];
			else
				throw new Exception("Importing: NumberingListLevelExporter, CharacterFormattingCache has no such index " + chIndex);
			// The cached formatting replaces the whole character property value, with change
			// actions computed for SetWholeValue.
			listLevel.CharacterProperties.ReplaceInfo(chFb, DevExpress.XtraRichEdit.Model.CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.SetWholeValue));
			ParagraphFormattingBase pFb;
			if (pIndex < documentModel.Cache.ParagraphFormattingCache.Count)
				pFb = documentModel.Cache.ParagraphFormattingCache[pIndex];
			else
				throw new Exception("Importing: NumberingListLevelExporter, ParagraphFormattingCache has no such index " + pIndex);
			// The paragraph formatting replaces the whole value in the same way as the character
			// formatting above.
			listLevel.ParagraphProperties.ReplaceInfo(pFb, DevExpress.XtraRichEdit.Model.ParagraphFormattingChangeActionsCalculator.CalculateChangeActions(ParagraphFormattingChangeType.SetWholeValue));
			ListLevelPropertiesExporter.FromHashtable(listLevelJson, listLevel.ListLevelProperties);
		}
		#endregion
	}
}
