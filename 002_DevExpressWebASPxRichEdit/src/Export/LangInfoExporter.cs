/*
 * Converts a LangInfo's Latin, Bidi and EastAsia cultures into a hashtable of culture-name
 * strings, and turns such a hashtable back into a LangInfo.
 */
namespace DevExpress.Web.ASPxRichEdit.Export {
	using System.Collections;
	using System.Globalization;
	using DevExpress.XtraRichEdit.Model;
	public static class LangInfoExporter {
		public static Hashtable ToHashtable(LangInfo info) {
			Hashtable result = new Hashtable();
			// A null culture is written as an empty string, and FromHashtable reads an empty value
			// back as null, so unset slots stay unset after a round trip.
			ExportHelper.HtString(result, JSONLangInfoProperty.Latin, info.Latin != null ? info.Latin.ToString() : string.Empty);
			ExportHelper.HtString(result, JSONLangInfoProperty.Bidi, info.Bidi != null ? info.Bidi.ToString() : string.Empty);
			ExportHelper.HtString(result, JSONLangInfoProperty.EastAsia, info.EastAsia != null ? info.EastAsia.ToString() : string.Empty);
			return result;
		}
		public static LangInfo FromHashtable(Hashtable source) {
			string latin = JSONImportHelper.HtString(source, JSONLangInfoProperty.Latin, true);
			string bidi = JSONImportHelper.HtString(source, JSONLangInfoProperty.Bidi, true);
			string eastAsia = JSONImportHelper.HtString(source, JSONLangInfoProperty.EastAsia, true);
			// A non-empty name that CultureInfo does not recognise throws CultureNotFoundException
			// instead of becoming null.
			CultureInfo latinCulture = !string.IsNullOrEmpty(latin) ? new CultureInfo(latin) : null;
			CultureInfo bidiCulture = !string.IsNullOrEmpty(bidi) ? new CultureInfo(bidi) : null;
			CultureInfo eastAsiaCulture = !string.IsNullOrEmpty(eastAsia) ? new CultureInfo(eastAsia) : null;
			return new LangInfo(latinCulture, bidiCulture, eastAsiaCulture);
		}
	}
}
