// Stand-in for the vendor web library's PropertiesBase and IPropertiesOwner: a settings object whose values
// live in a StateBag (a value equal to its default is not kept), that tells its owner when a value changes
// (once per BeginUpdate/EndUpdate block) and saves its own state and that of its state-managed children.
using System.Web.UI;

namespace DevExpress.Web {
	public interface IPropertiesOwner {
		void Changed(PropertiesBase properties);
	}
	public class PropertiesBase : IPropertiesOwner, IStateManager {
		readonly StateBag viewState = new StateBag();
		int lockUpdate;
		bool changedInUpdate;
		public PropertiesBase() {
		}
		public PropertiesBase(IPropertiesOwner owner) {
			Owner = owner;
		}
		[System.ComponentModel.Browsable(false)]
		public IPropertiesOwner Owner { get; private set; }
		protected StateBag ViewState { get { return viewState; } }
		public virtual void Assign(PropertiesBase source) {
		}
		public void BeginUpdate() {
			lockUpdate++;
		}
		public void EndUpdate() {
			if(--lockUpdate == 0 && changedInUpdate) {
				changedInUpdate = false;
				Changed();
			}
		}
		protected void Changed() {
			if(lockUpdate > 0)
				changedInUpdate = true;
			else if(Owner != null)
				Owner.Changed(this);
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) {
			Changed();
		}
		protected object GetObjectProperty(string name, object defaultValue) {
			object value = viewState[name];
			return value ?? defaultValue;
		}
		protected void SetObjectProperty(string name, object defaultValue, object value) {
			if(Equals(GetObjectProperty(name, defaultValue), value))
				return;
			if(Equals(value, defaultValue))
				viewState.Remove(name);
			else
				viewState[name] = value;
			Changed();
		}
		protected bool GetBoolProperty(string name, bool defaultValue) { return (bool)GetObjectProperty(name, defaultValue); }
		protected void SetBoolProperty(string name, bool defaultValue, bool value) { SetObjectProperty(name, defaultValue, value); }
		protected int GetIntProperty(string name, int defaultValue) { return (int)GetObjectProperty(name, defaultValue); }
		protected void SetIntProperty(string name, int defaultValue, int value) { SetObjectProperty(name, defaultValue, value); }
		protected long GetLongProperty(string name, long defaultValue) { return (long)GetObjectProperty(name, defaultValue); }
		protected void SetLongProperty(string name, long defaultValue, long value) { SetObjectProperty(name, defaultValue, value); }
		protected object GetEnumProperty(string name, object defaultValue) { return GetObjectProperty(name, defaultValue); }
		protected void SetEnumProperty(string name, object defaultValue, object value) { SetObjectProperty(name, defaultValue, value); }
		/// <summary>
		/// Child objects whose state is saved and loaded with this object's.
		/// </summary>
		protected virtual IStateManager[] GetStateManagedObjects() {
			return new IStateManager[0];
		}
		bool IStateManager.IsTrackingViewState { get { return ((IStateManager)viewState).IsTrackingViewState; } }
		void IStateManager.TrackViewState() {
			((IStateManager)viewState).TrackViewState();
			foreach(IStateManager child in GetStateManagedObjects())
				child.TrackViewState();
		}
		object IStateManager.SaveViewState() {
			IStateManager[] children = GetStateManagedObjects();
			object[] state = new object[children.Length + 1];
			state[0] = ((IStateManager)viewState).SaveViewState();
			for(int i = 0; i < children.Length; i++)
				state[i + 1] = children[i].SaveViewState();
			return state;
		}
		void IStateManager.LoadViewState(object savedState) {
			object[] state = savedState as object[];
			if(state == null)
				return;
			((IStateManager)viewState).LoadViewState(state[0]);
			IStateManager[] children = GetStateManagedObjects();
			for(int i = 0; i < children.Length && i + 1 < state.Length; i++)
				children[i].LoadViewState(state[i + 1]);
		}
	}
}
