/*
 * Drives the JiraSoap client code against a JiraSoapService on a free loopback port, inside a
 * fresh application domain per test. Login through the static JiraConnect settings must yield a
 * token the service honours, and must turn a refused password into a SoapException.
 * FillIssueFromJira must map a full and a sparse issue onto ZbtIssue properties and named fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Implementations.JiraSoap;
using BugTrackerApi.JiraConnect;
using TrackerSoapServices;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class JiraSoapTests
    {
        [Fact]
        public void Login_GivesATokenTheServiceTakes_AndAWrongPasswordThrowsTheFault()
        {
            Isolated.Run(login);
        }

        private static void login()
        {
            using (var service = new JiraSoapService())
            {
                service.Start();
                // JiraConnect is configured through static members, so login() reads the address
                // and account set just above.
                JiraConnect.JiraUrl = service.BaseUrl;
                JiraConnect.JiraUser = "jsmith";
                JiraConnect.JiraPassword = "jira-pass-1";
                string token = JiraConnect.login();

                // A separate generated proxy uses the token, which shows the service accepted the
                // session that login() opened.
                var proxy = new JiraSoapServiceService { Url = service.ServiceUrl };
                Assert.Equal("John Smith", proxy.getUser(token, "jsmith").fullname);

                JiraConnect.JiraPassword = "wrong";
                // The fault's faultstring reaches the caller unchanged as the SoapException
                // message.
                Assert.Equal("Invalid username or password.", Assert.Throws<SoapException>(() => JiraConnect.login()).Message);
            }
        }

        [Fact]
        public void FillIssueFromJira_ResolvesNamesThroughTheService_AndLeavesOutWhatTheIssueLacks()
        {
            Isolated.Run(fillIssueFromJira);
        }

        private static void fillIssueFromJira()
        {
            using (var service = new JiraSoapService())
            {
                service.Start();
                // The wrapper is built with null and pointed at the service through Url, then used
                // for the login and both issue fetches.
                var proxy = new JiraSoapServiceServiceWrapper(null) { Url = service.ServiceUrl };
                string token = proxy.login("mmiller", "jira-pass-2");
                var controller = new JiraSoapIssueController(proxy, new BugTrackerApiSettings(), token);

                var issue = new ZbtIssue();
                controller.FillIssueFromJira(issue, proxy.getIssue(token, "DEMO-1"));

                Assert.Equal("10010", issue.IssueID);
                Assert.Equal("DEMO-1", issue.AlternativeIssueID);
                Assert.Equal("Crash when saving a report", issue.Summary);
                Assert.Equal("Resolved", issue.State);
                Assert.Equal("Bug", issue.Type);
                // field() gives Value|ID, so Critical|2 is the priority's name with its id. Votes
                // carries the count as both value and ID.
                Assert.Equal("Mary Miller|mmiller", field(issue, "Jira-Reporter"));
                Assert.Equal("John Smith|jsmith", field(issue, "Jira-Assignee"));
                Assert.Equal("Critical|2", field(issue, "Jira-Priority"));
                Assert.Equal("Fixed|1", field(issue, "Jira-Resolution"));
                Assert.Equal("3|3", field(issue, "Jira-Votes"));
                Assert.Equal("Linux, Mono|Linux, Mono", field(issue, "Jira-Environment"));
                Assert.Equal(new[] { "Reports", "10100" }, pairs(issue, "Jira-Components"));
                Assert.Equal(new[] { "1.0", "10200" }, pairs(issue, "Jira-AffectedVersions"));
                Assert.Equal(new[] { "1.1", "10201" }, pairs(issue, "Jira-FixVersions"));
                Assert.NotNull(issue.GetFieldByName("Jira-DueDate"));
                // The custom field is expected as the last field, after every built-in one.
                var custom = issue.Fields.Last();
                Assert.Equal(new[] { "customfield_10300", "Customer", "ACME" }, new[] { custom.ID, custom.Name }.Concat(custom.SimpleValueArray));
                Assert.Equal(new[] { "crash.log", "screen.png" }, issue.Attachments.Select(a => a.FileName));

                var sparse = new ZbtIssue();
                controller.FillIssueFromJira(sparse, proxy.getIssue(token, "DEMO-2"));
                Assert.Equal("Open", sparse.State);
                Assert.Equal("New Feature", sparse.Type);
                // DEMO-2 lacks the other values, so only these four fields appear, in this order.
                // Attachments stays null rather than becoming an empty list.
                Assert.Equal(new[] { "Jira-Reporter", "Jira-Status", "Jira-IssueType", "Jira-Priority" }, sparse.Fields.Select(f => f.Name));
                Assert.Null(sparse.Attachments);
            }
        }

        private static string field(ZbtIssue issue, string name)
        {
            var f = issue.GetFieldByName(name);
            return f.Value + "|" + f.ID;
        }

        /// <summary>
        /// Flattens each pair as name then ID, so the pair (Reports, 10100) becomes [Reports,
        /// 10100].
        /// </summary>
        private static string[] pairs(ZbtIssue issue, string name)
        {
            return issue.GetFieldByName(name).PairValueArray.SelectMany(p => new[] { p.Item1, p.Item2 }).ToArray();
        }
    }
}
