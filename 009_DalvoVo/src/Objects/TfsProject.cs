/*
 * Wraps a client library project, passing its name, ID, URI and the read and write permission
 * flags for its work items straight through. The store, stored queries and work item types are
 * wrapped anew on every read. Each access constructs a fresh wrapper around the current library
 * object, and two reads never return the same instance.
 */
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsProject : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.Project _project;

		internal TfsProject(Microsoft.TeamFoundation.WorkItemTracking.Client.Project project) {
			_project = project;
		}

		public TfsWorkItemStore Store {
			get { return new TfsWorkItemStore(_project.Store); }
		}

		public string Name {
			get { return _project.Name; }
		}

		public int ID {
			get { return _project.Id; }
		}

		public System.Uri Uri {
			get { return _project.Uri; }
		}

		public bool HasWorkItemReadRights {
			get { return _project.HasWorkItemReadRights; }
		}

		public bool HasWorkItemReadRightsRecursive {
			get { return _project.HasWorkItemReadRightsRecursive; }
		}

		public bool HasWorkItemWriteRights {
			get { return _project.HasWorkItemWriteRights; }
		}

		public bool HasWorkItemWriteRightsRecursive {
			get { return _project.HasWorkItemWriteRightsRecursive; }
		}

		public TfsStoredQueryCollection StoredQueries {
			get { return new TfsStoredQueryCollection(_project.StoredQueries); }
		}

		public TfsWorkItemTypeCollection WorkItemTypes {
			get { return new TfsWorkItemTypeCollection(_project.WorkItemTypes); }
		}
	}
}
