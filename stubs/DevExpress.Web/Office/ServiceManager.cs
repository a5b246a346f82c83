// Stand-in for the vendor web office controls' service manager: whether documents are kept in a remote state
// storage (a server farm's shared store) instead of in this process. The stand-in keeps them in process.
namespace DevExpress.Web.Office.Internal {
	public static class ServiceManager {
		public static bool RemoteStateStorageModeOn { get { return false; } }
	}
}
