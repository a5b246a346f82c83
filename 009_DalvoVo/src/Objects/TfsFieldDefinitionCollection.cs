/*
 * Lists field definition wrappers, taken from existing wrappers or made by wrapping each item of a
 * client library definition collection in order; a null source stays empty.
 */
using System.Collections.Generic;
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsFieldDefinitionCollection : BaseTfsObjectCollection<TfsFieldDefinition> {
		public TfsFieldDefinitionCollection() {}
		public TfsFieldDefinitionCollection(IEnumerable<TfsFieldDefinition> collection) : base(collection) {}

		internal TfsFieldDefinitionCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldDefinitionCollection collection) {
			if(collection != null) {
				foreach(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldDefinition item in collection) {
					Add(new TfsFieldDefinition(item));
				}
			}
		}
	}
}
