/*
 * Opens a connection to a Team Foundation Server described by a ServerConfiguration, only when it
 * is first needed, and lists its projects. Reading WorkItemStore creates the server object, with
 * optional impersonation, then authenticates and fetches the WorkItemStore service. It wraps that
 * service and caches each step in fields so later reads reuse them. Project lookups all go through
 * that store. Credentials come from a nested provider built from the configuration, and disposal
 * releases any impersonation that was started.
 */
namespace DalvoVo
{
	using System;
	using System.Linq;
	using DalvoVo.Core;
	using Microsoft.TeamFoundation.Client;
	using Microsoft.TeamFoundation.WorkItemTracking.Client;

	public class ServerController : IDisposable
	{
		private TeamFoundationServer _tfs;
		private TfsWorkItemStore _workItemStore;
		private readonly ServerConfiguration _serverConfiguration;
		private Impersonator _imp;

		public ServerConfiguration ServerConfiguration
		{
			get { return _serverConfiguration; }
		}

		public ServerController(ServerConfiguration serverConfiguration)
		{
			if (serverConfiguration == null) {
				throw new ArgumentNullException("serverConfiguration");
			}
			_serverConfiguration = serverConfiguration;
		}

		public TfsProjectCollection GetAllProjects()
		{
			return WorkItemStore.Projects;
		}

		public TfsProject GetProject(int id)
		{
			// Returns null when no project has this id.
			return GetAllProjects().FirstOrDefault(project => project.ID == id);
		}
		public TfsProject GetProject(string name)
		{
			// Names match ordinally and ignore case; the first match wins, and null comes back
			// when none matches.
			return GetAllProjects().FirstOrDefault(project => String.Compare(project.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
		}
		private TeamFoundationServer tfs
		{
			get
			{
				// The Impersonator is created before GetServer and kept in _imp so that doDispose
				// can release it later.
				if (_tfs == null) {
					if (_serverConfiguration.UseImpersonation) {
						_imp = new Impersonator(
							_serverConfiguration.UserName, 
							_serverConfiguration.DomainName, 
							_serverConfiguration.Password);
					}
					_tfs = TeamFoundationServerFactory.GetServer(_serverConfiguration.ServerUrl, CredentialsProvider);
				}
				return _tfs;
			}
		}

		internal ICredentialsProvider CredentialsProvider
		{
			// Builds a new provider on every read; each one reads the shared configuration
			// whenever credentials are requested.
			get { return new HelperCredentialsProvider(_serverConfiguration); }
		}

		public TfsWorkItemStore WorkItemStore
		{
			get {
				if (_workItemStore == null) {
					// Authentication comes before the service lookup. If the service comes back
					// null, an exception with extra Data entries is thrown and nothing is cached,
					// so the next read tries again.
					tfs.EnsureAuthenticated();
					var store = (WorkItemStore) tfs.GetService(typeof (WorkItemStore));
					if (store == null) {
						var ex = new Exception("Please ensure that you have TFS Explorer 2010 installed. Also ensure the you added 'useLegacyV2RuntimeActivationPolicy=\"true\" to your app.config file.");
						ex.Data["TFS Explorer 2010 download URL"] = "http://www.microsoft.com/en-us/download/details.aspx?id=329";
						ex.Data["Further information for runtime policy"] = "http://blog.example/2011/11/04/tfs-api-workitemstore-is-null-and-throws-nullreferenceexception/";
						throw ex;
					}
					_workItemStore = new TfsWorkItemStore(store);
				}
				return _workItemStore;
			}
		}
		private class HelperCredentialsProvider : ICredentialsProvider
		{
			private readonly ServerConfiguration _sc;
			public HelperCredentialsProvider(ServerConfiguration sc) { _sc = sc; }
			#region ICredentialsProvider Members
			public System.Net.ICredentials GetCredentials(Uri uri, System.Net.ICredentials failedCredentials) {
				// A null or empty domain gives the two-argument credential; otherwise the domain
				// is included. failedCredentials is ignored, so every request returns the same
				// values.
				if(string.IsNullOrEmpty(_sc.DomainName)) {
					return new System.Net.NetworkCredential(_sc.UserName, _sc.Password);
				}
				return new System.Net.NetworkCredential(_sc.UserName, _sc.Password, _sc.DomainName);
			}
			public void NotifyCredentialsAuthenticated(Uri uri)
			{

			}
			#endregion
		}

		~ServerController()
		{
			// Lets an impersonation be released even if Dispose was never called.
			GC.SuppressFinalize(this);
			doDispose();
		}

		public void Dispose()
		{
			doDispose();
		}

		private void doDispose()
		{
			if (_imp != null) {
				// Clearing _imp before disposing the Impersonator makes any later doDispose call
				// do nothing, for example the finalizer running after Dispose.
				var temp = _imp;
				_imp = null;
				temp.Dispose();
			}
		}
	}
}
