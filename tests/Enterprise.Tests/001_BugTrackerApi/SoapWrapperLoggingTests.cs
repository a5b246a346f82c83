/*
 * Calls Jira and Mantis SOAP wrappers against services started in the test. Each wrapper takes an
 * optional logging callback. When a callback is given, the wrapper keeps the last request XML in
 * XmlWritten and the last response XML in XmlRead and passes the messages to the callback. When
 * the callback is null, both properties stay null.
 */
using System.Collections.Generic;
using BugTrackerApi.Implementations.JiraSoap;
using BugTrackerApi.Implementations.MantisBT;
using TrackerSoapServices;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class SoapWrapperLoggingTests
    {
        [Fact]
        public void Wrappers_KeepAndLogTheSoapXml_OnlyWithALogger()
        {
            Isolated.Run(wrappers);
        }

        private static void wrappers()
        {
            using (var jira = new JiraSoapService())
            using (var mantis = new MantisConnectService())
            {
                jira.Start();
                mantis.Start();
                var logged = new List<string>();

                // The callback receives a message and a second argument; only the message is
                // collected here.
                var jiraProxy = new JiraSoapServiceServiceWrapper((m, c) => logged.Add(m)) { Url = jira.ServiceUrl };
                string token = jiraProxy.login("jsmith", "jira-pass-1");
                // The sent login XML includes the user name, and the received XML includes the
                // returned token.
                Assert.Contains("<in0", jiraProxy.XmlWritten);
                Assert.Contains("jsmith", jiraProxy.XmlWritten);
                Assert.Contains(token, jiraProxy.XmlRead);
                // Logged messages contain the password as sent and the token as received.
                Assert.Contains(logged, m => m.Contains("jira-pass-1"));
                Assert.Contains(logged, m => m.Contains(token));

                var mantisProxy = new MantisSoapServiceServiceWrapper((m, c) => logged.Add(m)) { Url = mantis.ServiceUrl };
                // The call name appears in the request XML, and a project user's e-mail appears in
                // the response.
                mantisProxy.mc_project_get_users("dev", "mantis-dev", "1", "55");
                Assert.Contains("mc_project_get_users", mantisProxy.XmlWritten);
                Assert.Contains("dave@tracker.test", mantisProxy.XmlRead);
                Assert.Contains(logged, m => m.Contains("ada@tracker.test"));

                var silentJira = new JiraSoapServiceServiceWrapper(null) { Url = jira.ServiceUrl };
                silentJira.login("jsmith", "jira-pass-1");
                var silentMantis = new MantisSoapServiceServiceWrapper(null) { Url = mantis.ServiceUrl };
                silentMantis.mc_project_get_custom_fields("dev", "mantis-dev", "1");
                // Without a callback, neither wrapper keeps the XML after a call that succeeded.
                Assert.Null(silentJira.XmlWritten);
                Assert.Null(silentJira.XmlRead);
                Assert.Null(silentMantis.XmlWritten);
                Assert.Null(silentMantis.XmlRead);
            }
        }
    }
}
