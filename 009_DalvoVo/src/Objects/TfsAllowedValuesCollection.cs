/*
 * Copies allowed-value strings from the client library collection into a string list; null gives
 * an empty list.
 */
using System.Collections.Generic;

namespace DalvoVo {
	public class TfsAllowedValuesCollection : List<string> {
		public TfsAllowedValuesCollection() {}
		internal TfsAllowedValuesCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.AllowedValuesCollection collection) {
			if(collection != null) {
				foreach(string item in collection) {
					Add(item);
				}
			}
		}
	}
}
