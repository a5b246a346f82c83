/*
 * Holds the server address and optional impersonation credentials as unvalidated settable
 * properties.
 */
namespace DalvoVo {
	public class ServerConfiguration {
		public string ServerUrl { set; get; }
		public bool UseImpersonation { set; get; }
		public string UserName { set; get; }
		public string Password { set; get; }
		public string DomainName { set; get; }
	}
}
