/*
 * Converts a numbering list reference level to a hashtable of new start, override flag and level
 * number, and back, writing into an existing level object. FromHashtable reads all three values
 * before applying any of them.
 */
using System.Collections;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class NumberingListReferenceLevelExporter {
		#region ToHashtable
		public static Hashtable ToHashtable(NumberingListReferenceLevel listLevel) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONNumberingOverrideListLevelProperty.NewStart, listLevel.NewStart);
			ExportHelper.HtBool(result, JSONNumberingOverrideListLevelProperty.OverrideStart, listLevel.OverrideStart); 
			// NumberingListExporter also reads this level number on import to create a level that
			// the list lacks.
			ExportHelper.HtAdd(result, JSONNumberingOverrideListLevelProperty.Level, listLevel.Level); 
			return result;
		}
		#endregion
		#region FromHashtable
		public static void FromHashtable(NumberingListReferenceLevel listLevel, Hashtable jsonLevel) {
			int newStart = JSONImportHelper.HtValue<int>(jsonLevel, JSONNumberingOverrideListLevelProperty.NewStart); 
			bool overrideStart = JSONImportHelper.HtBool(jsonLevel, JSONNumberingOverrideListLevelProperty.OverrideStart);
			int level = JSONImportHelper.HtValue<int>(jsonLevel, JSONNumberingOverrideListLevelProperty.Level); 
			listLevel.NewStart = newStart;
			// The override flag and the level are applied through setter methods, while NewStart
			// is set as a property.
			listLevel.SetOverrideStart(overrideStart);
			listLevel.SetLevelCore(level);
		}
		#endregion
	}
}
