/*
 * Gives each distinct item a sequential integer index, then expands every registered item into its
 * own Hashtable, keyed by that index, for export.
 */
using DevExpress.Office.History;
using System.Collections;
using DevExpress.Utils;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraRichEdit.Model;


namespace DevExpress.Web.ASPxRichEdit.Export {
    public class CacheByObject<T> where T : IHashtableProvider {
        Dictionary<T, int> Cache { get; set; }
        public CacheByObject() {
            Cache = new Dictionary<T, int>();
        }
        public int AddItem(T item) {
            // A null item maps to -1 and is never stored.
            if (item == null) return -1;
            int key;
            if (!Cache.TryGetValue(item, out key)) {
                // Indexes run from 0 with no gaps because entries are never removed; for example,
                // three distinct items get 0, 1 and 2.
                key = Cache.Count;
                Cache.Add(item, key);
            }
            return key;
        }
        public Hashtable getFinalHashtable() {
            Hashtable hashtable = new Hashtable();
            Hashtable itemHashtable;
            foreach (var cacheItem in Cache) {
                itemHashtable = new Hashtable();
                cacheItem.Key.FillHashtable(itemHashtable);
                hashtable[cacheItem.Value] = itemHashtable;
            }
            return hashtable;
        }
        public T GetItemByIndex(int index) {
            // Scans the entries one by one, and an index that no entry holds yields default(T).
            return Cache.Where(item => item.Value == index).FirstOrDefault().Key;
        }
    }
}
