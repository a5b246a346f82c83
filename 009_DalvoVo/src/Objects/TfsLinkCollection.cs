/*
 * Lists link wrappers, taken from existing wrappers or made by wrapping each link of a client
 * library link collection; a null source leaves the list empty.
 */
using System.Collections.Generic;
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsLinkCollection : BaseTfsObjectCollection<TfsLink> {
		public TfsLinkCollection() {}
		public TfsLinkCollection(IEnumerable<TfsLink> collection) : base(collection) {}

		internal TfsLinkCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.LinkCollection collection) {
			if(collection != null) {
				foreach(Microsoft.TeamFoundation.WorkItemTracking.Client.Link item in collection) {
					Add(new TfsLink(item));
				}
			}
		}
	}
}
