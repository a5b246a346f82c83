/*
 * Lists registered link type wrappers, either taken from existing wrappers through the base
 * constructor or made by wrapping each item of a client library collection in order; a null source
 * leaves the list empty.
 */
using System.Collections.Generic;
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsRegisteredLinkTypeCollection : BaseTfsObjectCollection<TfsRegisteredLinkType> {
		public TfsRegisteredLinkTypeCollection() {}
		public TfsRegisteredLinkTypeCollection(IEnumerable<TfsRegisteredLinkType> collection) : base(collection) {}

		internal TfsRegisteredLinkTypeCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.RegisteredLinkTypeCollection collection) {
			if(collection != null) {
				foreach(Microsoft.TeamFoundation.WorkItemTracking.Client.RegisteredLinkType item in collection) {
					Add(new TfsRegisteredLinkType(item));
				}
			}
		}
	}
}
