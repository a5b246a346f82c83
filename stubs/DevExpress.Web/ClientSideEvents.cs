// Stand-in for the vendor web library's client-side events bases: handler names (script function names or
// code) kept per event name, an unset one read as "", and the list of event names a control passes to its
// client object. The callback base adds the callback events.
using System.Collections.Generic;

namespace DevExpress.Web {
	public class ClientSideEventsBase {
		readonly Dictionary<string, string> handlers = new Dictionary<string, string>();
		protected string GetEventHandler(string eventName) {
			string handler;
			return handlers.TryGetValue(eventName, out handler) ? handler : string.Empty;
		}
		protected void SetEventHandler(string eventName, string value) {
			if(string.IsNullOrEmpty(value))
				handlers.Remove(eventName);
			else
				handlers[eventName] = value;
		}
		protected virtual void AddEventNames(List<string> names) {
		}
		/// <summary>
		/// The names of the events the control's client object raises.
		/// </summary>
		public List<string> GetEventNames() {
			List<string> names = new List<string>();
			AddEventNames(names);
			return names;
		}
	}
	public class CallbackClientSideEventsBase : ClientSideEventsBase {
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("BeginCallback");
			names.Add("EndCallback");
			names.Add("CallbackError");
		}
	}
}
