/*
 * Converts numbering lists between the document model and hashtables holding the id, the index of
 * the abstract numbering list they refer to, and a list of level entries. Export delegates each
 * level to the override or reference level exporter according to its type. Import builds every
 * level as a reference level and adds each finished list to the document model.
 */
using System.Collections;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class NumberingListExporter {
		#region ToHashtable
		public static Hashtable ToHashtable(NumberingList numberingList, WebCaches webCaches) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONNumberingListProperty.Id, numberingList.Id);
			ExportHelper.HtAdd(result, JSONNumberingListProperty.AlIndex, numberingList.AbstractNumberingListIndex.ToInt());
			ExportHelper.HtAdd(result, JSONNumberingListProperty.Levels, GetLevels(numberingList, webCaches));
			return result;
		}
		static ArrayList GetLevels(NumberingList numberingList, WebCaches webCaches) {
			ArrayList result = new ArrayList();
			int count = numberingList.Levels.Count;
			for (int i = 0; i < count; i++) {
				IOverrideListLevel level = numberingList.Levels[i];
				// Levels of type OverrideListLevel are exported through
				// NumberingOverrideListLevelExporter. Every other level is cast to
				// NumberingListReferenceLevel, and a level of any third type makes the cast throw
				// InvalidCastException.
				OverrideListLevel overrideLevel = level as OverrideListLevel;
				if (overrideLevel != null) {
					result.Add(NumberingOverrideListLevelExporter.ToHashtable(overrideLevel, webCaches));
				} else {
					result.Add(NumberingListReferenceLevelExporter.ToHashtable((NumberingListReferenceLevel)level));
				}
			}
			return result;
		}
		#endregion
		public static void FromHashtable(DocumentModel documentModel, ArrayList jsonNumberingLists, WebCaches webCaches) {
			foreach (Hashtable jsonNl in jsonNumberingLists) {
				int id = JSONImportHelper.HtValue<int>(jsonNl, JSONNumberingListProperty.Id); 
				int alIndex = JSONImportHelper.HtValue<int>(jsonNl, JSONNumberingListProperty.AlIndex);
				ArrayList levels = JSONImportHelper.HtValue<ArrayList>(jsonNl, JSONNumberingListProperty.Levels);
				NumberingList nl = new NumberingList(documentModel, new AbstractNumberingListIndex(alIndex));
				nl.SetId(id);
				int levelIndex = 0;
				foreach (Hashtable levelJson in levels) {
					NumberingListReferenceLevel level = null;
					// Import treats every level as a NumberingListReferenceLevel: a level already
					// present at this position is cast, and a missing one is created.
					if (nl.Levels.Count >= (levelIndex + 1))
						level = (NumberingListReferenceLevel)nl.Levels[levelIndex];
					else {
						// A new level takes its level number from the same entry, and that number
						// is read again and applied by
						// NumberingListReferenceLevelExporter.FromHashtable.
						int levelNumber = JSONImportHelper.HtValue<int>(levelJson, JSONNumberingOverrideListLevelProperty.Level); 
						level = new NumberingListReferenceLevel(nl, levelNumber);
						nl.Levels.Add(level);
					}
					NumberingListReferenceLevelExporter.FromHashtable(level, levelJson);
					levelIndex++;
				}
				documentModel.NumberingLists.Add(nl);
			}
		}
	}
}
