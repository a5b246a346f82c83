/*
 * A List of BaseTfsObject-derived items that can start empty or be seeded from an existing
 * sequence.
 */
using System.Collections.Generic;

namespace DalvoVo.Base
{
    public class BaseTfsObjectCollection<T>
        : List<T>
        where T : BaseTfsObject
    {
        public BaseTfsObjectCollection()
        {
        }

        public BaseTfsObjectCollection(IEnumerable<T> collection)
        {
            // A null sequence gives an empty collection instead of throwing.
            if (collection != null)
            {
                AddRange(collection);
            }
        }
    }
}
