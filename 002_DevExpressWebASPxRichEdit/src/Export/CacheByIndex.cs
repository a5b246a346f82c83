/*
 * Builds a cache that maps an integer key to a Hashtable. A subclass supplies each item's
 * Hashtable, and callers may append extra entries when they register the item.
 */
using DevExpress.Office.History;
using System.Collections;
using DevExpress.Utils;
using System.Collections.Generic;

namespace DevExpress.Web.ASPxRichEdit.Export {
    public abstract class CacheByIndex<T> {
        protected abstract Hashtable getHashtable(T item);
        public Dictionary<int, Hashtable> Cache { get; private set; }
        protected CacheByIndex() {
            Cache = new Dictionary<int, Hashtable>();
        }
        public void RegisterItem(int key, T value, params DictionaryEntry[] parameters) {
            // The first registration for a key wins, so repeat calls with the same key are
            // ignored, extra parameters included.
            if (Cache.ContainsKey(key)) return;
            Hashtable hashtable = getHashtable(value);
            foreach (var param in parameters) {
                // Hashtable.Add throws ArgumentException if a parameter key is already in the
                // item's table.
                hashtable.Add(param.Key, param.Value);
            }
            Cache.Add(key, hashtable);
        }
    }
}
