/*
 * Builds the client table for an overriding list level. It starts from the base list-level table
 * from NumberingListLevelExporter, then adds NewStart and OverrideStart, the flag converted to an
 * int.
 */
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class NumberingOverrideListLevelExporter {
        public static System.Collections.Hashtable ToHashtable(OverrideListLevel listLevel, WebCaches webCaches) {
            System.Collections.Hashtable hashTable = NumberingListLevelExporter.ToHashtable(listLevel, webCaches);
            hashTable.Add((int)JSONNumberingOverrideListLevelProperty.NewStart, listLevel.NewStart);
            hashTable.Add((int)JSONNumberingOverrideListLevelProperty.OverrideStart, ExportHelper.BoolToInt(listLevel.OverrideStart));
            return hashTable;
        }
    }
}
