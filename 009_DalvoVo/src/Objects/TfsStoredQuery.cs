/*
 * Read-only wrapper around a work item tracking StoredQuery: each property reads the wrapped
 * query's value on every access, nothing is cached, and only code in the same assembly can create
 * one, through the internal constructor.
 */
using System;
using DalvoVo.Base;

namespace DalvoVo
{
    /// <summary>
    /// Wraps a stored query: its name, GUID and WIQL text.
    /// </summary>
    public class TfsStoredQuery : BaseTfsObject
    {
        private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.StoredQuery _storedQuery;

        internal TfsStoredQuery(Microsoft.TeamFoundation.WorkItemTracking.Client.StoredQuery storedQuery)
        {
            _storedQuery = storedQuery;
        }

        public string Name
        {
            get
            {
                return _storedQuery.Name;
            }
        }

        public Guid QueryGuid
        {
            get
            {
                return _storedQuery.QueryGuid;
            }
        }

        public string QueryText
        {
            get
            {
                return _storedQuery.QueryText;
            }
        }
    }
}
