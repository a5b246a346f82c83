using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// The extension forms of ExportHelper's and JSONImportHelper's table helpers: a key is a key enum's
	/// member, stored under its number as text.
	/// </summary>
	public static class HashtableExtensions {
		public static void HtAdd<T>(this Hashtable ht, object enumValue, T value) {
			ExportHelper.HtAdd<T>(ht, enumValue, value);
		}
		public static void HtBool(this Hashtable ht, object enumValue, bool value) {
			ExportHelper.HtBool(ht, enumValue, value);
		}
		public static void HtString(this Hashtable ht, object enumValue, string value) {
			ExportHelper.HtString(ht, enumValue, value);
		}
		public static void HtBytes(this Hashtable ht, object enumValue, byte[] value) {
			ExportHelper.HtBytes(ht, enumValue, value);
		}
		public static T HtValue<T>(this Hashtable ht, object enumValue) {
			return JSONImportHelper.HtValue<T>(ht, enumValue);
		}
		public static bool HtBool(this Hashtable ht, object enumValue) {
			return JSONImportHelper.HtBool(ht, enumValue);
		}
		public static byte[] HtBytes(this Hashtable ht, object enumValue) {
			return JSONImportHelper.HtBytes(ht, enumValue);
		}
		/// <summary>The text under the key; an HTML-encoded text (as the client sends it) is decoded.</summary>
		public static string HtString(this Hashtable ht, object enumValue, bool isHtmlEncoded) {
			return JSONImportHelper.HtString(ht, enumValue, isHtmlEncoded);
		}
		public static double HtDouble(this Hashtable ht, object enumValue) {
			return JSONImportHelper.HtDouble(ht, enumValue);
		}
		public static void HtCopyFrom<T>(this Hashtable to, Hashtable from, object enumValue) {
			ExportHelper.HtCopyFrom<T>(to, from, enumValue);
		}
		public static ArrayList ToArrayList<T>(this IEnumerable<T> collection, ExportHelper.ItemHandler<T> handler) {
			return ExportHelper.ToArrayList<T>(collection, handler);
		}
	}
}
