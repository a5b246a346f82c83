/*
 * Converts font information between WebFontInfo objects and Hashtables keyed by JSON font property
 * codes. FillHashtable writes into a table the caller supplies and looks the font up through
 * FontManager to get its script metrics. FromHashtable reads back only the name, the CSS string
 * and the settable flag.
 */
using System.Collections;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.Office.Services;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Services;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Export;
using DevExpress.Office.Services.Implementation;
using DevExpress.Office;
using DevExpress.XtraRichEdit.Export.Rtf;
using DevExpress.Utils.Internal;
using DevExpress.Internal;
using DevExpress.Office.Drawing;
using DevExpress.Utils.Zip;
using DevExpress.XtraRichEdit.Import.OpenXml;

namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class FontInfoExporter {
        public static void FillHashtable(Hashtable result, string name, bool canBeSet, string cssString) {
            FontDescriptor fd = FontManager.GetFontDescriptor(name, false, false);

            ExportHelper.HtString(result, JSONFontInfoProperty.Name, name);
            // Metrics are asked for at a nominal size of 100 and then divided by 100, which gives
            // ratios to the font size; for example, a superscript height of 58 at size 100 is
            // stored as 0.58.
            ExportHelper.HtAdd(result, JSONFontInfoProperty.ScriptMultiplier, fd.FontInfo.GetSuperscriptYSize(100d) / 100d);
            ExportHelper.HtString(result, JSONFontInfoProperty.CssString, cssString);
            // The flag is stored as an int, and FromHashtable reads it back with HtBool.
            ExportHelper.HtAdd(result, JSONFontInfoProperty.CanBeSet, ExportHelper.BoolToInt(canBeSet));
            ExportHelper.HtAdd(result, JSONFontInfoProperty.SubScriptOffset, fd.FontInfo.GetSubscriptYOffset(100d) / 100d);
        }

        public static WebFontInfo FromHashtable(Hashtable source) {
            string name = JSONImportHelper.HtString(source, JSONFontInfoProperty.Name, true);
            string cssString = JSONImportHelper.HtString(source, JSONFontInfoProperty.CssString, true);
            bool canBeSet = JSONImportHelper.HtBool(source, JSONFontInfoProperty.CanBeSet);

            WebFontInfo fontInfo = new WebFontInfo(name, canBeSet, cssString);
            return fontInfo;
        }
    }
}
