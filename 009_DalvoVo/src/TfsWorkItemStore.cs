using System;
using System.Collections;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using DalvoVo.Base;

namespace DalvoVo
{
    /// <summary>
    /// Represents a Team Foundation work-item store
    /// </summary>
    public class TfsWorkItemStore : BaseTfsObject
    {
        /// <summary>
        /// Every member delegates to this store. Several wrappers can share it, for example one
        /// from each TfsWorkItem.Store read.
        /// </summary>
        private readonly WorkItemStore _store;

        internal TfsWorkItemStore(WorkItemStore store)
        {
            _store = store;
        }

        /// <summary>
        /// Gets the identity string of the process that is making the call to Team Foundation
        /// </summary>
        public string CallingProcessIdentity
        {
            get { return _store.CallingProcessIdentity; }
        }

        /// <summary>
        /// Gets the culture context for the object
        /// </summary>
        public System.Globalization.CultureInfo CultureInfo
        {
            get { return _store.CultureInfo; }
        }

        /// <summary>
        /// Gets the Team Foundation server object
        /// </summary>
        public TfsTeamFoundationServer TeamFoundationServer
        {
            get { return new TfsTeamFoundationServer(_store.TeamFoundationServer); }
        }

        /// <summary>
        /// Returns a collection of registered link types
        /// </summary>
        public TfsRegisteredLinkTypeCollection RegisteredLinkTypes
        {
            get { return new TfsRegisteredLinkTypeCollection(_store.RegisteredLinkTypes); }
        }

        /// <summary>
        /// User display mode
        /// </summary>
        public TfsUserDisplayMode UserDisplayMode
        {
            get { return ConvertUserDisplayMode(_store.UserDisplayMode); }
        }

        /// <summary>
        /// Maps the library's display mode onto this library's enum one case at a time. Any other
        /// value throws ArgumentOutOfRangeException, so each new mode needs its own case.
        /// </summary>
        internal static TfsUserDisplayMode ConvertUserDisplayMode(UserDisplayMode userDisplayMode)
        {
            switch (userDisplayMode)
            {
                case Microsoft.TeamFoundation.WorkItemTracking.Client.UserDisplayMode.AccountName:
                    return TfsUserDisplayMode.AccountName;
                case Microsoft.TeamFoundation.WorkItemTracking.Client.UserDisplayMode.FriendlyName:
                    return TfsUserDisplayMode.FriendlyName;
                default:
                    throw new ArgumentOutOfRangeException("userDisplayMode");
            }
        }

            /// <summary>
        /// Returns a field collection supported by the work-item schema
        /// </summary>
        public TfsFieldDefinitionCollection FieldDefinitions
        {
            // A new collection is built on each read. Both GetFieldDefinition overloads therefore
            // rebuild it on every lookup.
            get { return new TfsFieldDefinitionCollection(_store.FieldDefinitions); }
        }

        /// <summary>
        /// Returns the field definition with the specified name
        /// </summary>
        /// <param name="name">Name of the work item field</param>
        public TfsFieldDefinition GetFieldDefinition(string name)
        {
            // Case-insensitive match using the current culture, unlike the ordinal comparison
            // ServerController uses for project names. The first matching definition wins.
            return FieldDefinitions.Find(x => string.Compare(x.Name, name, true) == 0);
        }

        /// <summary>
        /// Returns the field definition with the specified id
        /// </summary>
        /// <param name="id">ID of the work item field</param>
        public TfsFieldDefinition GetFieldDefinition(int id)
        {
            return FieldDefinitions.Find(x => x.ID == id);
        }

        /// <summary>
        /// Returns the projects available
        /// </summary>
        public TfsProjectCollection Projects
        {
            get { return new TfsProjectCollection(_store.Projects); }
        }

        /// <summary>
        /// Returns the work item with the specified ID
        /// </summary>
        /// <param name="id">Work item id</param>
        public TfsWorkItem GetWorkItem(int id)
        {
            // Null when the server has no work item with that ID.
            var workItem = _store.GetWorkItem(id);
            return workItem == null ? null : new TfsWorkItem(workItem);
        }

        /// <summary>
        /// Returns a recordset of work items that are satisfy the parameters supplied
        /// </summary>
        /// <param name="query">Query string or ID of a stored query</param>
        /// <param name="context">Parameter values to be inserted into the query</param>
        public TfsWorkItemCollection Query(string query, IDictionary context)
        {
            // Context keys are parameter names without the at sign. For example, the entry
            // "project" -> "Alpha" fills @project in the query text.
            return new TfsWorkItemCollection(_store.Query(query, context));
        }

        /// <summary>
        /// Returns a recordset of work items that are satisfy the parameters supplied
        /// </summary>
        /// <param name="query">Query string or ID of a stored query</param>
        public TfsWorkItemCollection Query(string query)
        {
            return new TfsWorkItemCollection(_store.Query(query));
        }

        /// <summary>
        /// Returns the results count that are satisfy the parameters supplied
        /// </summary>
        /// <param name="query">Query string or ID of a stored query</param>
        /// <param name="context">Parameter values to be inserted into the query</param>
        public int QueryCount(string query, IDictionary context)
        {
            // Returns only the number of matches; no work items are wrapped.
            return _store.QueryCount(query, context);
        }

        /// <summary>
        /// Returns the results count that are satisfy the parameters supplied
        /// </summary>
        /// <param name="query">Query string or ID of a stored query</param>
        public int QueryCount(string query)
        {
            return _store.QueryCount(query);
        }
    }
}
