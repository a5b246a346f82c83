using System;
using System.Linq;

namespace DalvoVo
{
    public class ProjectController
    {
        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsProject _project;

        public ProjectController(ServerConfiguration serverConfiguration, TfsProject project)
        {
            #region Validity checks

            if (serverConfiguration == null)
            {
                throw new ArgumentNullException("serverConfiguration");
            }

            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            #endregion

            _serverConfiguration = serverConfiguration;
            _project = project;
        }

        /// <summary>
        /// Gets the server configuration.
        /// </summary>
        /// <value>
        /// The configuration to the TFS server.
        /// </value>
        public ServerConfiguration ServerConfiguration
        {
            get { return _serverConfiguration; }
        }

        /// <summary>
        /// Gets the project.
        /// </summary>
        /// <value>
        /// The project.
        /// </value>
        public TfsProject Project
        {
            get { return _project; }
        }

        /// <summary>
        /// Gets the stored queries for this project.
        /// </summary>
        public TfsStoredQueryCollection GetStoredQueries()
        {
            return _project.StoredQueries;
        }

        /// <summary>
        /// Gets the stored query.
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public TfsStoredQuery GetStoredQuery(Guid guid)
        {
            // Linear search over the stored queries. Returns null when no query has the given
            // GUID.
            return GetStoredQueries().FirstOrDefault(storedQuery => storedQuery.QueryGuid == guid);
        }

        /// <summary>
        /// Gets the work item types.
        /// </summary>
        public TfsWorkItemTypeCollection GetWorkItemTypes()
        {
            return _project.WorkItemTypes;
        }

        /// <summary>
        /// Gets the work items by stored query.
        /// </summary>
        /// <param name="storedQuery">The stored query.</param>
        public TfsWorkItemCollection GetWorkItemsByStoredQuery(TfsStoredQuery storedQuery)
        {
            // Binds @project so stored query text written against the current project runs for
            // this project.
            var workItems = new System.Collections.Hashtable
                {
                    {"project", _project.Name}
                };
            return _project.Store.Query(storedQuery.QueryText, workItems);
        }

        /// <summary>
        /// Gets the work items by query.
        /// </summary>
        /// <param name="query">The query.</param>
        public TfsWorkItemCollection GetWorkItemsByQuery(string query)
        {
            var workItems = new System.Collections.Hashtable
                {
                    {"project", _project.Name}
                };
            return _project.Store.Query(query, workItems);
        }

        /// <summary>
        /// Gets the work items by IDs.
        /// </summary>
        /// <param name="ids">The workitem ids.</param>
        public TfsWorkItemCollection GetWorkItemsByIDs(params int[] ids)
        {
            var items = new TfsWorkItemCollection();

            // One server call per id, in the order given. An empty id array gives an empty
            // collection.
            items.AddRange(ids
                .Select(id => _project.Store.GetWorkItem(id))
                .Where(item => item != null));

            return items;
        }

        /// <summary>
        /// Gets the work items by title.
        /// </summary>
        /// <param name="title">The title.</param>
        public TfsWorkItemCollection GetWorkItemsByTitle(string title)
        {
            // The cast picks the TfsWorkItemType overload. A null type means no filter on work
            // item type.
            return GetWorkItemsByTitle(title, (TfsWorkItemType)null);
        }

        /// <summary>
        /// Gets the work items by title.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="type">The type.</param>
        public TfsWorkItemCollection GetWorkItemsByTitle(string title, TfsWorkItemType type)
        {
            return GetWorkItemsByTitle(title, type == null ? null : type.Name);
        }

        /// <summary>
        /// Gets the work items by title.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="type">The type.</param>
        public TfsWorkItemCollection GetWorkItemsByTitle(string title, string type)
        {
            // CONTAINS matches substrings, so the title "crash" finds "App crash on start". The
            // title is passed as the @title parameter, not placed in the query text.
            string strQuery = @"SELECT 
						[System.ID], 
						[System.Title]
					FROM WorkItems
					WHERE [System.TeamProject] = @project
					AND [System.Title] CONTAINS @title";

            var workItems = new System.Collections.Hashtable
            {
                {"project", _project.Name},
                {"title", title}
            };

            // With a null type, items of every type match. Otherwise a clause is added on its own
            // line, and "Bug" is bound to @type.
            if (type != null)
            {
                strQuery += Environment.NewLine;
                strQuery += "AND [System.WorkItemType] = @type";
                workItems.Add("type", type);
            }

            return _project.Store.Query(strQuery, workItems);
        }
    }
}
