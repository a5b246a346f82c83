// Stand-in for the vendor web library's collection base and IAssignableCollection: a typed list that copies
// another collection's items with Assign and takes part in a control's state tracking (it keeps no state of its
// own).
using System.Web.UI;

namespace DevExpress.Web {
	public interface IAssignableCollection {
		void Assign(IAssignableCollection source);
	}
	public class Collection<T> : System.Collections.ObjectModel.Collection<T>, IAssignableCollection, IStateManager {
		bool tracking;
		public void AddRange(System.Collections.Generic.IEnumerable<T> items) {
			foreach(T item in items)
				Add(item);
		}
		public virtual void Assign(IAssignableCollection source) {
			Clear();
			System.Collections.Generic.IEnumerable<T> items = source as System.Collections.Generic.IEnumerable<T>;
			if(items != null)
				AddRange(new System.Collections.Generic.List<T>(items));
		}
		bool IStateManager.IsTrackingViewState { get { return tracking; } }
		void IStateManager.TrackViewState() { tracking = true; }
		object IStateManager.SaveViewState() { return null; }
		void IStateManager.LoadViewState(object state) { }
	}
}
