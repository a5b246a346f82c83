using System;
using System.Net;
using BugTrackerApi.Common;

namespace BugTrackerApi.Internals
{
    /// <summary>
    /// Runs a request and, when the proxy answers 407, asks the protector for proxy credentials and
    /// runs the request again.
    /// </summary>
    internal static class ProxyProtector
    {
        public static T DoProxyProtect<T>(BugTrackerHttpProxyProtector protector, Func<T> action)
        {
            while (true)
            {
                try
                {
                    return action();
                }
                catch (WebException x) when ((x.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.ProxyAuthenticationRequired
                                             && protector?.ProvideProxyCredentials != null)
                {
                    // Without new credentials the 407 goes to the caller.
                    if (!protector.ProvideProxyCredentials())
                        throw;
                }
            }
        }
    }
}
