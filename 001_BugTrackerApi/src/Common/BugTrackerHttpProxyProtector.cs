using System;
using System.Net;

namespace BugTrackerApi.Common {
    /// <summary>
    /// The caller's proxy for the HTTP requests, and its answer when the proxy asks for credentials.
    /// </summary>
    public sealed class BugTrackerHttpProxyProtector {
        /// <summary>
        /// Gives the proxy for each new request; null or a null result means no proxy.
        /// </summary>
        public Func<IWebProxy> Proxy { get; set; }

        /// <summary>
        /// Called after a 407 reply; returns true when it gave the proxy credentials, so the request
        /// is sent again.
        /// </summary>
        public Func<bool> ProvideProxyCredentials { get; set; }
    }
}
