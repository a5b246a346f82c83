using System.Collections.Generic;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using DalvoVo.Base;

namespace DalvoVo
{
    /// <summary>
    /// Represents a collection of <see cref="TfsWorkItem"/>
    /// </summary>
    public class TfsWorkItemCollection : BaseTfsObjectCollection<TfsWorkItem>
    {
        /// <summary>
        /// Creates an empty instance of <see cref="TfsWorkItemCollection"/>
        /// </summary>
        public TfsWorkItemCollection()
        {
        }

        /// <summary>
        /// A null collection gives an empty result instead of throwing. Each item is wrapped in a
        /// new TfsWorkItem, in the order the library enumerates them.
        /// </summary>
        internal TfsWorkItemCollection(WorkItemCollection collection)
        {
            if (collection != null)
                foreach (WorkItem stored in collection)
                    Add(new TfsWorkItem(stored));
        }

        /// <summary>
        /// Creates an instance of <see cref="TfsWorkItemCollection"/>
        /// by passing an existing collection of <see cref="TfsWorkItem"/>
        /// </summary>
        public TfsWorkItemCollection(IEnumerable<TfsWorkItem> collection) : base(collection)
        {
        }
    }
}
