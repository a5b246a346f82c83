// Stand-in for the work-item server's client connection API (Microsoft.TeamFoundation.Client), not
// the product's code: a connection to the server replacement that ServerData reads from its data file.
using System;
using System.Globalization;
using System.Net;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace Microsoft.TeamFoundation.Client
{
    /// <summary>
    /// Hands the connection the credentials to use for a server URL.
    /// </summary>
    public interface ICredentialsProvider
    {
        ICredentials GetCredentials(Uri uri, ICredentials failedCredentials);

        void NotifyCredentialsAuthenticated(Uri uri);
    }

    /// <summary>
    /// A connection to a work-item server; nothing is read until it authenticates or a service is asked for.
    /// </summary>
    public class TeamFoundationServer
    {
        private readonly Uri _uri;
        private readonly ICredentialsProvider _credentialsProvider;
        private readonly Guid _sessionId = Guid.NewGuid();
        private ServerData _data;
        private ICredentials _credentials;
        private WorkItemStore _workItemStore;

        internal TeamFoundationServer(Uri uri, ICredentialsProvider credentialsProvider)
        {
            _uri = uri;
            _credentialsProvider = credentialsProvider;
            _credentials = CredentialCache.DefaultCredentials;
        }

        public Uri Uri
        {
            get { return _uri; }
        }

        public string Name
        {
            get { return (string)Data.Root.Attribute("name") ?? _uri.Host; }
        }

        public ICredentials Credentials
        {
            get { return _credentials; }
        }

        public bool HasAuthenticated { get; private set; }

        /// <summary>
        /// The account the credentials name (DOMAIN\user), or the process's user with default credentials.
        /// </summary>
        public string AuthenticatedUserName
        {
            get
            {
                var credential = _credentials as NetworkCredential;
                if (credential == null || string.IsNullOrEmpty(credential.UserName))
                {
                    return Environment.UserName;
                }

                return string.IsNullOrEmpty(credential.Domain) ? credential.UserName : credential.Domain + "\\" + credential.UserName;
            }
        }

        /// <summary>
        /// The display name the server's data gives the account (a user element), else the account name.
        /// </summary>
        public string AuthenticatedUserDisplayName
        {
            get
            {
                string account = AuthenticatedUserName;
                foreach (var user in Data.Root.Elements("user"))
                {
                    if (string.Equals((string)user.Attribute("account"), account, StringComparison.OrdinalIgnoreCase))
                    {
                        return (string)user.Attribute("displayName") ?? account;
                    }
                }

                return account;
            }
        }

        public CultureInfo Culture
        {
            get { return new CultureInfo((string)Data.Root.Attribute("culture") ?? "en-US"); }
        }

        public Guid InstanceId
        {
            get { return (Guid?)Data.Root.Attribute("instanceId") ?? Guid.Empty; }
        }

        public Guid SessionId
        {
            get { return _sessionId; }
        }

        public TimeZone TimeZone
        {
            get { return TimeZone.CurrentTimeZone; }
        }

        internal ServerData Data
        {
            get { return _data ?? (_data = ServerData.ForUrl(_uri)); }
        }

        /// <summary>
        /// Connects (the server's data must be found) with the credentials the provider hands out.
        /// </summary>
        public void EnsureAuthenticated()
        {
            if (HasAuthenticated)
            {
                return;
            }

            var data = Data;
            if (_credentialsProvider != null)
            {
                _credentials = _credentialsProvider.GetCredentials(_uri, null) ?? CredentialCache.DefaultCredentials;
            }

            HasAuthenticated = true;
            if (_credentialsProvider != null)
            {
                _credentialsProvider.NotifyCredentialsAuthenticated(_uri);
            }
        }

        /// <summary>
        /// The work item store of this server; null for any other service.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (serviceType != typeof(WorkItemStore))
            {
                return null;
            }

            EnsureAuthenticated();
            return _workItemStore ?? (_workItemStore = new WorkItemStore(this));
        }
    }

    /// <summary>
    /// A connection to one project collection of a server, by its URL.
    /// </summary>
    public class TfsTeamProjectCollection : TeamFoundationServer
    {
        public TfsTeamProjectCollection(Uri uri)
            : base(uri, null)
        {
        }
    }

    public static class TeamFoundationServerFactory
    {
        public static TeamFoundationServer GetServer(string url, ICredentialsProvider credentialsProvider)
        {
            return new TeamFoundationServer(new Uri(url), credentialsProvider);
        }
    }
}
