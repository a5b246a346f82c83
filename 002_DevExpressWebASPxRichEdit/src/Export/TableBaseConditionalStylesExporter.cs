/*
 * Builds a Hashtable of a table's conditional styles, keyed by each formatting type in StyleTypes
 * that the properties contain, with each value converted by TableConditionalStyleExporter.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
using System.Linq;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class TableBaseConditionalStylesExporter {
		public static Hashtable ToHashtable(TableConditionalStyleProperties from, WebCaches webCaches) {
			Hashtable result = new Hashtable();
			var styles = TableConditionalStyleProperties.StyleTypes;
			int n = styles.Count();
			for(int i = 0; i < n; i++) {
				ConditionalTableStyleFormattingTypes style = styles[i];
				// Types the properties don't contain get no key, so the result is empty when none
				// are present.
				if(from.ContainsStyle(style))
					ExportHelper.HtAdd(result, style, 
						TableConditionalStyleExporter.ToHashtable(from[style], webCaches));
			}

			return result;
		}
	}
}
