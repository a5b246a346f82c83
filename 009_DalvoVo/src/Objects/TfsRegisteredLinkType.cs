/*
 * Wraps a client library registered link type and exposes only its name, read from the wrapped
 * object on each access.
 */
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsRegisteredLinkType : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.RegisteredLinkType _registeredLinkType;

		internal TfsRegisteredLinkType(Microsoft.TeamFoundation.WorkItemTracking.Client.RegisteredLinkType registeredLinkType) {
			_registeredLinkType = registeredLinkType;
		}

		public string Name {
			get { return _registeredLinkType.Name; }
		}
	}
}
