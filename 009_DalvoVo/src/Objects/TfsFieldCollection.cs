/*
 * Lists field wrappers and finds a field by name. The list is built from existing wrappers or by
 * wrapping each client library field in order.
 */
using System;
using System.Collections.Generic;
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsFieldCollection : BaseTfsObjectCollection<TfsField> {
		public TfsFieldCollection() {}
		public TfsFieldCollection(IEnumerable<TfsField> collection) : base(collection) {}

		internal TfsFieldCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldCollection collection) {
			if(collection != null) {
				foreach(Microsoft.TeamFoundation.WorkItemTracking.Client.Field item in collection) {
					Add(new TfsField(item));
				}
			}
		}

		/// <summary>
		/// Compares names case-insensitively with the invariant culture and returns the first
		/// match, or null if none matches; a null or empty name throws ArgumentNullException.
		/// </summary>
		public TfsField GetByName(string name) {
			if(string.IsNullOrEmpty(name)) {
				throw new ArgumentNullException("name");
			}

			foreach(TfsField field in this) {
				if(string.Equals(name, field.Name, StringComparison.InvariantCultureIgnoreCase)) {
					return field;
				}
			}

			return null;
		}
	}
}
