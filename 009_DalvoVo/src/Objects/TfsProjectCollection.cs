/*
 * Lists project wrappers, taken from existing wrappers or made by wrapping each project of a
 * client library project collection in order; a null source stays empty.
 */
using System.Collections.Generic;
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsProjectCollection : BaseTfsObjectCollection<TfsProject> {
		public TfsProjectCollection() {}
		public TfsProjectCollection(IEnumerable<TfsProject> collection) : base(collection) {}

		internal TfsProjectCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.ProjectCollection collection) {
			if(collection != null) {
				foreach(Microsoft.TeamFoundation.WorkItemTracking.Client.Project item in collection) {
					Add(new TfsProject(item));
				}
			}
		}
	}
}
