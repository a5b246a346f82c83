/*
 * Wraps a client library field filter list and forwards each operation to it, unwrapping filter
 * wrappers on the way in. All state lives in the wrapped list, so changes made through this class
 * and changes made directly through Underlying act on the same data.
 */
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsFieldFilterList : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.FieldFilterList _fieldFilterList;

		internal TfsFieldFilterList(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldFilterList fieldFilterList) {
			_fieldFilterList = fieldFilterList;
		}

		public int Count {
			get { return _fieldFilterList.Count; }
		}

		public Microsoft.TeamFoundation.WorkItemTracking.Client.FieldFilterList Underlying {
			get { return _fieldFilterList; }
		}

		/// <summary>
		/// The indexer returns the raw library filter rather than a TfsFieldFilter wrapper.
		/// </summary>
		public Microsoft.TeamFoundation.WorkItemTracking.Client.FieldFilter this[int index] {
			get { return _fieldFilterList[index]; }
		}

		public int Add(TfsFieldFilter fieldFilter) {
			return _fieldFilterList.Add(fieldFilter.Underlying);
		}

		public bool Contains(TfsFieldFilter value) {
			return _fieldFilterList.Contains(value.Underlying);
		}

		public int IndexOf(TfsFieldFilter value) {
			return _fieldFilterList.IndexOf(value.Underlying);
		}

		public int IndexOfFieldId(int id) {
			return _fieldFilterList.IndexOfFieldId(id);
		}

		public void Remove(TfsFieldFilter value) {
			_fieldFilterList.Remove(value.Underlying);
		}

		/// <summary>
		/// Removes by position through the library RemoveAt, unlike the overload above, which
		/// removes a given filter.
		/// </summary>
		public void Remove(int index) {
			_fieldFilterList.RemoveAt(index);
		}

		public void Clear() {
			_fieldFilterList.Clear();
		}
	}
}
