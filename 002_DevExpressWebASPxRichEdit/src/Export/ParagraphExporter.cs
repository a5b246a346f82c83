/*
 * Converts paragraphs to and from Hashtables keyed by the integer values of JSONParagraphProperty.
 * ToHashtable packs the property and style indexes, the position, the length, the tab list and the
 * list indexes. FromHashtable uses only the position and the length to find or create a Paragraph
 * in the given piece table.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Layout;

namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class ParagraphExporter {

        public static System.Collections.Hashtable ToHashtable(int maskedParagraphPropertiesIndex,
            int paragraphStyleIndex, int logPosition, int length, List<System.Collections.Hashtable> tabs, int listIndex, int listLevelIndex) {
            // Each key is the enum value cast to int, so a reader must look entries up by those
            // same integers.
            return new System.Collections.Hashtable() {
                { (int)JSONParagraphProperty.MaskedParagraphPropertiesIndex, maskedParagraphPropertiesIndex },
                { (int)JSONParagraphProperty.ParagraphStyleIndex, paragraphStyleIndex },
                { (int)JSONParagraphProperty.LogPosition, logPosition },
                { (int)JSONParagraphProperty.Length, length },
                { (int)JSONParagraphProperty.Tabs, tabs },
                { (int)JSONParagraphProperty.ListIndex, listIndex },
                { (int)JSONParagraphProperty.ListLevelIndex, listLevelIndex },
            };
        }

        public static Paragraph FromHashtable(System.Collections.Hashtable hashtable, PieceTable pieceTable, WebCaches webCaches) {
            int logPosition = JSONImportHelper.HtValue<int>(hashtable, JSONParagraphProperty.LogPosition);
            int length = JSONImportHelper.HtValue<int>(hashtable, JSONParagraphProperty.Length);
            Paragraph p = null;
            // At position 0 in a piece table that already has paragraphs, the paragraph already at
            // position 0 is reused. Any other position, or an empty piece table, appends a new
            // Paragraph to the end of the list.
            if (logPosition == 0 && pieceTable.Paragraphs.Count != 0) {
                p = pieceTable.Paragraphs.FirstOrDefault(x => x.LogPosition == new DocumentLogPosition(logPosition));
            }
            else {
                p = new Paragraph(pieceTable);
                pieceTable.Paragraphs.Add(p);
                p.SetRelativeLogPosition(new DocumentLogPosition(logPosition));
            }
            // The last run index is reset to DontCare without validation, and only the length is
            // taken from the table.
            p.SetRelativeLastRunIndexWithoutCheck(RunIndex.DontCare);
            p.SetLength(length);
            return p;
        }

    }
}
