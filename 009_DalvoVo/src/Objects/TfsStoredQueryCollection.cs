/*
 * Builds a list of TfsStoredQuery wrappers, either from existing wrappers or from a library
 * StoredQueryCollection, with one wrapper per stored query in enumeration order.
 */
using System.Collections.Generic;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using DalvoVo.Base;

namespace DalvoVo
{
    public class TfsStoredQueryCollection : BaseTfsObjectCollection<TfsStoredQuery>
    {
        public TfsStoredQueryCollection() { }

        public TfsStoredQueryCollection(IEnumerable<TfsStoredQuery> collection) : base(collection) { }

        internal TfsStoredQueryCollection(StoredQueryCollection collection)
        {
            // Null input yields an empty collection.
            if (null != collection)
            {
                foreach (StoredQuery sq in collection)
                {
                    Add(new TfsStoredQuery(sq));
                }
            }
        }
    }
}
