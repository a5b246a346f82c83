using System.Collections.Generic;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// The settings that keep their values in a RichEditOptionsStateManager of their own.
	/// </summary>
	public interface ISettingsWithExternalStateManager {
		RichEditOptionsStateManager StateManager { get; }
	}
	/// <summary>
	/// Keeps the values of one settings object by property name. A value equal to the property's default is
	/// not kept, so ChangedProperties names only what differs from the defaults.
	/// </summary>
	public class RichEditOptionsStateManager {
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public T GetPropertyValue<T>(string name, T defaultValue) {
			object value;
			return values.TryGetValue(name, out value) ? (T)value : defaultValue;
		}
		public void SetPropertyValue<T>(string name, T defaultValue, T value) {
			if(EqualityComparer<T>.Default.Equals(value, defaultValue))
				values.Remove(name);
			else
				values[name] = value;
		}
		public ICollection<string> ChangedProperties { get { return values.Keys; } }
	}
}
