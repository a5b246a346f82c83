using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// The fonts a work session has sent to its client, by index; the client keeps the same list and the
	/// character properties refer to a font by its index.
	/// </summary>
	public class WebFontInfoCache {
		/// <summary>
		/// The fonts the client offers in its font list before any document is loaded.
		/// </summary>
		public static readonly WebFontInfo[] DefaultFonts = new WebFontInfo[] {
			new WebFontInfo("Arial", true, "Arial, Helvetica, sans-serif"),
			new WebFontInfo("Calibri", true, "Calibri, Carlito, sans-serif"),
			new WebFontInfo("Cambria", true, "Cambria, Caladea, serif"),
			new WebFontInfo("Courier New", true, "'Courier New', Courier, monospace"),
			new WebFontInfo("Georgia", true, "Georgia, serif"),
			new WebFontInfo("Tahoma", true, "Tahoma, Geneva, sans-serif"),
			new WebFontInfo("Times New Roman", true, "'Times New Roman', Times, serif"),
			new WebFontInfo("Verdana", true, "Verdana, Geneva, sans-serif")
		};
		public WebFontInfoCache() {
			InnerCacheTable = new Dictionary<int, WebFontInfo>();
		}
		public Dictionary<int, WebFontInfo> InnerCacheTable { get; private set; }
		/// <summary>
		/// The index of the font of that name, added at the end when new.
		/// </summary>
		public int AddItem(WebFontInfo fontInfo) {
			foreach(KeyValuePair<int, WebFontInfo> item in InnerCacheTable)
				if(item.Value.Equals(fontInfo))
					return item.Key;
			int index = InnerCacheTable.Count;
			InnerCacheTable.Add(index, fontInfo);
			return index;
		}
		/// <summary>
		/// The font at the index; null for an unknown index.
		/// </summary>
		public WebFontInfo GetItem(int index) {
			WebFontInfo result;
			return InnerCacheTable.TryGetValue(index, out result) ? result : null;
		}
		/// <summary>
		/// The fonts the client does not have yet (from index clientFontInfoCacheLength on), or all of them.
		/// </summary>
		public Hashtable ToHashtable(int clientFontInfoCacheLength, bool forceIncludeAllFonts) {
			Hashtable result = new Hashtable();
			foreach(KeyValuePair<int, WebFontInfo> item in InnerCacheTable)
				if(forceIncludeAllFonts || item.Key >= clientFontInfoCacheLength)
					result.Add(item.Key, item.Value.ToHashtable());
			return result;
		}
		/// <summary>
		/// Replaces the fonts with the client's list.
		/// </summary>
		public void ImportFromHashtable(Hashtable source) {
			InnerCacheTable.Clear();
			foreach(DictionaryEntry entry in source)
				InnerCacheTable[System.Convert.ToInt32(entry.Key)] = FontInfoExporter.FromHashtable((Hashtable)entry.Value);
		}
	}
}
