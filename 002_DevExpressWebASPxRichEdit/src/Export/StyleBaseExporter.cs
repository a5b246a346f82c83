/*
 * Builds the hashtable fields shared by all style kinds: name, localized name, flags as 0 or 1,
 * and parent name.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class StyleBaseExporter {
		public static Hashtable ToHashtable<Style>(Style style) where Style:StyleBase<Style> {
			Hashtable result = new Hashtable();
			ExportHelper.HtString(result, JSONStyleBaseProperty.StyleName, style.StyleName);
			ExportHelper.HtAdd(result, JSONStyleBaseProperty.Deleted, ExportHelper.BoolToInt(style.Deleted));
			ExportHelper.HtAdd(result, JSONStyleBaseProperty.Hidden, ExportHelper.BoolToInt(style.Hidden));
			// ParentStyleName is left out for a style without a parent, and the import side treats
			// that as no parent.
			if (style.Parent != null) {
				ExportHelper.HtString(result, JSONStyleBaseProperty.ParentStyleName, style.Parent.StyleName);
			}
			ExportHelper.HtAdd(result, JSONStyleBaseProperty.Semihidden, ExportHelper.BoolToInt(style.Semihidden));
			ExportHelper.HtString(result, JSONStyleBaseProperty.LocalizedStyleName, style.LocalizedStyleName);
			return result;
		}
	}
}
