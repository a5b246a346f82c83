/*
 * Wraps a work item type so callers can read its name, description and form, and can create work
 * items of this type. Its project, store and field definitions come back through new wrappers. The
 * raw library type stays reachable through WorkItemType, which TfsWorkItem's public constructor
 * uses. TfsWorkItemTypeCollection fills a list with one wrapper per library type.
 */
using System.Collections.Generic;
using WorkItemType = Microsoft.TeamFoundation.WorkItemTracking.Client.WorkItemType;
using DalvoVo.Base;

namespace DalvoVo
{
    public class TfsWorkItemType : BaseTfsObject
    {
        private readonly WorkItemType _workItemType;

        internal TfsWorkItemType(WorkItemType workItemType)
        {
            _workItemType = workItemType;
        }

        /// <summary>
        /// Wraps the library's NewWorkItem result; TfsWorkItem's constructor that takes a
        /// TfsWorkItemType builds a library work item from the same type by another route.
        /// </summary>
        public TfsWorkItem NewWorkItem()
        {
            return new TfsWorkItem(_workItemType.NewWorkItem());
        }

        #region Properties
        public string Name
        {
            get
            {
                return _workItemType.Name;
            }
        }

        public string Description
        {
            get
            {
                return _workItemType.Description;
            }
        }

        public string DisplayForm
        {
            get
            {
                return _workItemType.DisplayForm;
            }
        }

        public TfsProject Project
        {
            get
            {
                return new TfsProject(_workItemType.Project);
            }
        }

        public TfsWorkItemStore Store
        {
            get
            {
                return new TfsWorkItemStore(_workItemType.Store);
            }
        }

        /// <summary>
        /// A new TfsFieldDefinitionCollection is built on each read.
        /// </summary>
        public TfsFieldDefinitionCollection FieldDefinitions
        {
            get
            {
                return new TfsFieldDefinitionCollection(_workItemType.FieldDefinitions);
            }
        }

        public WorkItemType WorkItemType
        {
            get
            {
                return _workItemType;
            }
        }
        #endregion
    }

    public class TfsWorkItemTypeCollection : BaseTfsObjectCollection<TfsWorkItemType>
    {
        public TfsWorkItemTypeCollection() { }

        public TfsWorkItemTypeCollection(IEnumerable<TfsWorkItemType> collection) : base(collection) { }

        internal TfsWorkItemTypeCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.WorkItemTypeCollection collection)
        {
            // Null input leaves the collection empty.
            if (null != collection)
            {
                foreach (WorkItemType wi in collection)
                {
                    Add(new TfsWorkItemType(wi));
                }
            }
        }
    }
}
