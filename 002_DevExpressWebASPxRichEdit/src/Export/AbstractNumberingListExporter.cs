/*
 * Converts abstract numbering lists between the document model and hashtables keyed by integer
 * property codes, in both directions. Export writes the deleted flag, the id and a list of
 * per-level hashtables produced by NumberingListLevelExporter. Import builds a new list for each
 * entry, fills its levels by position and adds the finished list to the document model. Each level
 * is filled by NumberingListLevelExporter.FromHashtable, which reads list level properties from
 * the shared WebCaches.
 */
using System.Collections;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class AbstractNumberingListExporter {
		#region ToHashtable
		public static Hashtable ToHashtable(AbstractNumberingList abstractNumberingList, WebCaches webCaches) {
			Hashtable result = new Hashtable();
			ExportHelper.HtBool(result, JSONAbstractNumberingListProperty.Deleted, abstractNumberingList.Deleted);
			ExportHelper.HtAdd(result, JSONAbstractNumberingListProperty.Id, abstractNumberingList.Id);
			ExportHelper.HtAdd(result, JSONAbstractNumberingListProperty.Levels, GetLevels(abstractNumberingList, webCaches));
			return result;
		}
		/// <summary>
		/// Levels are exported in index order, so a level's position in the array is its level
		/// number, which FromHashtable relies on when it matches entries to levels.
		/// </summary>
		static ArrayList GetLevels(AbstractNumberingList abstractNumberingList, WebCaches webCaches) {
			ArrayList result = new ArrayList();
			int count = abstractNumberingList.Levels.Count;
			for (int i = 0; i < count; i++) {
				result.Add(NumberingListLevelExporter.ToHashtable(abstractNumberingList.Levels[i], webCaches));
			}
			return result;
		}
		#endregion
		public static void FromHashtable(DocumentModel documentModel, ArrayList jsonAbstractNumberingLists, WebCaches webCaches) {
			foreach (Hashtable jsonAl in jsonAbstractNumberingLists) {
				int id = JSONImportHelper.HtValue<int>(jsonAl, JSONAbstractNumberingListProperty.Id);
				ArrayList levels = JSONImportHelper.HtValue<ArrayList>(jsonAl, JSONAbstractNumberingListProperty.Levels);
				AbstractNumberingList al = new AbstractNumberingList(documentModel);
				al.SetId(id);
				int levelIndex = 0;
				foreach (Hashtable levelJson in levels) {
					ListLevel level = null;
					// A level already present in the new list at this position is overwritten;
					// otherwise a new one is appended. For example, if the list holds two levels
					// and the JSON has three entries, entries 0 and 1 overwrite the existing
					// levels and entry 2 adds a level.
					if (al.Levels.Count >= (levelIndex + 1))
						level = al.Levels[levelIndex];
					else {
						level = new ListLevel(documentModel);
						al.Levels.Add(level);
					}
					NumberingListLevelExporter.FromHashtable(documentModel, level, levelJson, webCaches);
					levelIndex++;
				}
				// The list is added to the document model only after all of its levels have been
				// filled.
				documentModel.AbstractNumberingLists.Add(al);
			}
		}
	}
}
