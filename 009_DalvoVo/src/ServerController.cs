/*
 * Connects to a TFS server on demand from a ServerConfiguration and exposes its work item store
 * and projects. The first read of WorkItemStore, directly or through GetAllProjects and
 * GetProject, goes through the tfs property. When UseImpersonation is set, that property creates
 * an Impersonator, then gets the server with a CredentialsProvider built from the same
 * configuration. The server and the wrapped store are cached in fields, so later calls reuse them.
 * Dispose or the finalizer releases the impersonator held in _imp.
 */
using System;
using System.Linq;
using System.Net;
using Microsoft.TeamFoundation.Client;
using DalvoVo.Core;

namespace DalvoVo
{
    public class ServerController : IDisposable
    {
        private readonly ServerConfiguration _serverConfiguration;

        private TfsWorkItemStore _workItemStore;
        private TeamFoundationServer _tfs;
        /// <summary>
        /// Set only on the first tfs access when impersonation is on, and kept so doDispose can
        /// release it.
        /// </summary>
        private Impersonator _imp;

        /// <summary>
        /// Gets the server configuration.
        /// </summary>
        /// <value>
        /// The server.
        /// </value>
        public ServerConfiguration ServerConfiguration
        {
            get { return _serverConfiguration; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerController" /> class.
        /// </summary>
        /// <param name="serverConfiguration">Object containing the configuration of the TFS account to use.</param>
        public ServerController(ServerConfiguration serverConfiguration)
        {
            #region Validity checks

            if (serverConfiguration == null)
            {
                throw new ArgumentNullException("serverConfiguration");
            }

            #endregion

            _serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Gets the projects available.
        /// </summary>
        public TfsProjectCollection GetAllProjects()
        {
            return WorkItemStore.Projects;
        }

        /// <summary>
        /// Gets the project by ID.
        /// </summary>
        /// <param name="id">The id of the project.</param>
        public TfsProject GetProject(int id)
        {
            // Returns the first project with that ID, or null when none matches.
            return GetAllProjects().FirstOrDefault(project => project.ID == id);
        }
 
        /// <summary>
        /// Gets the project by name.
        /// </summary>
        /// <param name="name">The name of the project.</param>
        public TfsProject GetProject(string name)
        {
            // The name match is ordinal and ignores case, so "Alpha" finds a project named
            // "ALPHA". The first match wins, and null is returned when nothing matches.
            return GetAllProjects().FirstOrDefault(project => string.Compare(project.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Gets the TFS.
        /// </summary>
        /// <value>
        /// The TFS.
        /// </value>
        private TeamFoundationServer tfs
        {
            get
            {
                if (_tfs == null)
                {
                    // This runs only once, because _tfs is assigned just below, so at most one
                    // impersonator is created per controller.
                    if (_serverConfiguration.UseImpersonation)
                    {
                        _imp = new Impersonator(_serverConfiguration.UserName, _serverConfiguration.DomainName, _serverConfiguration.Password);
                    }

                    // The server is asked for credentials through CredentialsProvider, which reads
                    // the user, password and domain from the configuration.
                    _tfs = TeamFoundationServerFactory.GetServer(_serverConfiguration.ServerUrl, new CredentialsProvider(_serverConfiguration));
                }

                return _tfs;
            }
        }

        private class CredentialsProvider : ICredentialsProvider
        {
            private readonly ServerConfiguration _sc;
            public CredentialsProvider(ServerConfiguration sc)
            {
                _sc = sc;
            }
            public System.Net.ICredentials GetCredentials(Uri uri, System.Net.ICredentials failedCredentials)
            {
                 
                // A null or empty DomainName gives a credential with only user and password. A
                // DomainName of "CORP" would be passed as the third argument. The uri and
                // failedCredentials arguments are not used.
                if (string.IsNullOrEmpty(_sc.DomainName))
                {
                    return new NetworkCredential(_sc.UserName, _sc.Password);
                }
                else
                {
                    return new NetworkCredential(_sc.UserName, _sc.Password, _sc.DomainName);
                }
            }

            /// <summary>
            /// Nothing is recorded after successful authentication.
            /// </summary>
            public void NotifyCredentialsAuthenticated(Uri uri)
            {
            }
        }


        /// <summary>
        /// Gets the TFS work item store.
        /// </summary>
        /// <value>
        /// The work item store.
        /// </value>
        public TfsWorkItemStore WorkItemStore
        {
            get
            {
                if (_workItemStore == null)
                {
                    var workItemStore = (Microsoft.TeamFoundation.WorkItemTracking.Client.WorkItemStore)tfs.GetService(typeof(Microsoft.TeamFoundation.WorkItemTracking.Client.WorkItemStore));
                    // The cast yields null when the server returns no work item store service, and
                    // the message names the configuration setting to check.
                    if (workItemStore == null)
                    {
                        throw new Exception("Ensure the you added 'useLegacyV2RuntimeActivationPolicy=\"true\" to your app.config file.")
                        {
                            Data = {{"Further information", "http://tfs-notes.example/2011/11/04/tfs-api-workitemstore-is-null-and-throws-nullreferenceexception/"}}
                        };
                    }
                    // The store is wrapped once and cached, so every later read returns the same
                    // TfsWorkItemStore.
                    _workItemStore = new TfsWorkItemStore(workItemStore);
                }

                return _workItemStore;
            }
        }

        /// <summary>
        /// Runs doDispose when the object is finalized, so the impersonator is released even if
        /// Dispose is never called.
        /// </summary>
        ~ServerController()
        {
            GC.SuppressFinalize(this);
            doDispose();
        }

        #region IDisposable members

        public void Dispose()
        {
            doDispose();
        }

        private void doDispose()
        {
            if (_imp != null)
            {
                // _imp is cleared before Dispose, so a second call, such as Dispose followed by
                // the finalizer, does nothing.
                var i = _imp;
                _imp = null;
                i.Dispose();
            }
        }

        #endregion
    }
}
