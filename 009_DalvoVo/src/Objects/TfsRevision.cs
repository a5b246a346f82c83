/*
 * Wraps one work item tracking revision, and a whole revision collection, in the program's own
 * types. TfsRevision holds the library object and forwards its index. Its fields and its parent
 * work item come back in fresh wrappers on every read. TfsRevisionCollection turns a library
 * collection into a list of these wrappers, one per revision.
 */
using System;
using System.Collections.Generic;
using DalvoVo.Base;
using WorkItemRevison = Microsoft.TeamFoundation.WorkItemTracking.Client.Revision;

namespace DalvoVo
{
    public class TfsRevision : BaseTfsObject
    {
        private readonly WorkItemRevison _revision;

        public TfsRevision(WorkItemRevison revision)
        {
            _revision = revision;
        }

        public int Index
        {
            get
            {
                return _revision.Index;
            }
        }

        public TfsFieldCollection Fields
        {
            get
            {
                // A new TfsFieldCollection is built on each read, so two reads give two separate
                // wrapper objects.
                return new TfsFieldCollection(_revision.Fields);
            }
        }

        public TfsWorkItem WorkItem
        {
            get
            {
                return new TfsWorkItem(_revision.WorkItem);
            }
        }
    }

    public class TfsRevisionCollection : BaseTfsObjectCollection<TfsRevision>
    {
        public TfsRevisionCollection() { }

        public TfsRevisionCollection(IEnumerable<TfsRevision> collection) : base(collection) { }

        internal TfsRevisionCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.RevisionCollection collection)
        {
            // A null collection leaves this one empty instead of throwing.
            if (null != collection)
            {
                foreach (WorkItemRevison wir in collection)
                {
                    Add(new TfsRevision(wir));
                }
            }
        }
    }
}
