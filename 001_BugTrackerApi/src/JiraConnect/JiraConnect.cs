using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using BugTrackerApi.JiraConnect;

namespace BugTrackerApi.JiraConnect
{
    /// <summary>
    /// Static helpers for signing in to the hosted tracker through the generated SOAP proxy.
    /// </summary>
    public class JiraConnect
    {
        /// <summary>
        /// url to the jira instance; the value keeps its trailing slash, so callers should append
        /// paths without a leading one. Set it to use another server.
        /// </summary>
        public static string JiraUrl { get; set; } = "https://jira.example/";

        /// <summary>
        /// user name and password that login signs in with
        /// </summary>
        public static string JiraUser { get; set; } = "jira_admin@example.com";

        public static string JiraPassword { get; set; } = "YOUR_PASSWORD";


        /// <summary>
        /// logs into Jira and returns a token that is valid for 16 hours that
        /// can then be used to access the project in Jira.
        /// </summary>
        public static string login()
        {
            // A new proxy is created on every call, so each login is a separate SOAP request with
            // no shared client state.
            JiraSoapServiceService svc = new JiraSoapServiceService();
            svc.Url = JiraUrl + "rpc/soap/jirasoapservice-v2";
            string jira_user = JiraUser;
            string jira_pass = JiraPassword;
            string authToken;
            
            // A failed login throws from the proxy call.
            try
            {
                //log in to jira and get authentication token for this session.
                authToken = svc.login(jira_user, jira_pass);
            } 
            catch (Exception)
            {
                // On failure the exception is passed on to the caller, so no value is returned
                // that could be mistaken for a token.
                throw;
            }
            
            //return token
            return authToken;
        }
    }
}
