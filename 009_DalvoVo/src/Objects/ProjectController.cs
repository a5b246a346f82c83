/*
 * Wraps one TfsProject together with its ServerConfiguration and runs work item lookups against
 * that project's store. The title and all-items lookups build query text with @-named parameters.
 * Every Query call gets a Hashtable that binds "project" to this project's name, plus any filter
 * values. Lookups by ID instead fetch items one at a time from the store.
 */
namespace DalvoVo
{
	using System;
	using System.Collections;
	using System.Linq;

	public class ProjectController
	{
		private readonly ServerConfiguration _serverConfiguration;
		private readonly TfsProject _project;

		/// <summary>
		/// Both arguments are required; they are kept in readonly fields and never replaced.
		/// </summary>
		public ProjectController(ServerConfiguration serverConfiguration, TfsProject project) {
			if (serverConfiguration == null) {
				throw new ArgumentNullException("serverConfiguration");
			}

			if (project == null) {
				throw new ArgumentNullException("project");
			}
			_serverConfiguration = serverConfiguration;
			_project = project;
		}

		public ServerConfiguration ServerConfiguration
		{
			get { return _serverConfiguration; }
		}

		public TfsProject Project
		{
			get { return _project; }
		}

		public TfsStoredQueryCollection GetStoredQueries()
		{
			return _project.StoredQueries;
		}

		public TfsStoredQuery GetStoredQuery(Guid guid)
		{
			// Returns null when no stored query has this guid; on duplicate guids the first match
			// wins.
			return GetStoredQueries().FirstOrDefault(storedQuery => storedQuery.QueryGuid == guid);
		}

		public TfsWorkItemTypeCollection GetWorkItemTypes()
		{
			return _project.WorkItemTypes;
		}

		public TfsWorkItemCollection GetWorkItemsByStoredQuery(TfsStoredQuery storedQuery)
		{
			// Stored query text can refer to @project, so the project name is bound here just as
			// in the hand-written queries.
			var extra = new Hashtable{
					{"project",_project.Name}
			};
			return _project.Store.Query(storedQuery.QueryText, extra);
		}

		public TfsWorkItemCollection GetWorkItemsByQuery(string query)
		{
			var extra = new Hashtable{
					{"project",_project.Name}
			};
			return _project.Store.Query(query, extra);
		}

		public TfsWorkItemCollection GetWorkItemsByIDs(params int[] ids)
		{
			var result = new TfsWorkItemCollection();
			// Each id costs one GetWorkItem call, and ids that return null are dropped, so the
			// result can be shorter than ids; a duplicate id appears twice, and an empty array
			// gives an empty collection.
			result.AddRange(ids.Select(id => _project.Store.GetWorkItem(id)).Where(item => item != null));
			return result;
		}

		public TfsWorkItemCollection GetWorkItemsByTitle(string title)
		{
			// The cast picks the TfsWorkItemType overload, since a bare null would match both it
			// and the string overload.
			return GetWorkItemsByTitle(title, (TfsWorkItemType) null);
		}

		public TfsWorkItemCollection GetWorkItemsByTitle(string title, TfsWorkItemType type)
		{
			// A null type becomes a null name, which the string overload treats as no type filter.
			return GetWorkItemsByTitle(title, type == null ? null : type.Name);
		}

		public TfsWorkItemCollection GetWorkItemsByTitle(string title, string type)
		{
			var query = @"SELECT 
						[System.ID], 
						[System.Title]
					FROM WorkItems
					WHERE [System.TeamProject] = @project
					AND [System.Title] CONTAINS @title";
			var extra = new Hashtable{
					{"project",_project.Name},
					{"title", title}
			};
			// The type clause and its @type value are added together, so the query never names a
			// parameter that the table lacks; with title "login" and type "Bug", both conditions
			// apply.
			if (type != null) {
				query += Environment.NewLine;
				query += "AND [System.WorkItemType] = @type";
				extra["type"] = type;
			}
			return _project.Store.Query(query, extra);
		}

		public TfsWorkItemCollection GetAllWorkItems(TfsWorkItemType type)
		{
			// Reads type.Name directly, so a null type throws here; use the string overload to get
			// every type.
			return GetAllWorkItems(type.Name);
		}

		public TfsWorkItemCollection GetAllWorkItems(string type = null)
		{
			var query = @"SELECT 
						[System.ID], 
						[System.Title]
					FROM WorkItems
					WHERE [System.TeamProject] = @project";
			var extra = new Hashtable{
					{"project", _project.Name}
			};
			if (type != null) {
				query += Environment.NewLine;
				query += "AND [System.WorkItemType] = @type";
				extra["type"] = type;
			}
			return _project.Store.Query(query, extra);
		}
	}
}
