/*
 * Wraps a client library field filter, exposing its value and a freshly built definition wrapper.
 * The internal Underlying property returns the wrapped object so that filter lists can pass it to
 * the library.
 */
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsFieldFilter : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.FieldFilter _fieldFilter;

		internal TfsFieldFilter(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldFilter fieldFilter) {
			_fieldFilter = fieldFilter;
		}

		public TfsFieldDefinition FieldDefinition {
			get { return new TfsFieldDefinition(_fieldFilter.FieldDefinition); }
		}

		public object Value {
			get { return _fieldFilter.Value; }
		}

		internal Microsoft.TeamFoundation.WorkItemTracking.Client.FieldFilter Underlying {
			get { return _fieldFilter; }
		}
	}
}
