/*
 * Runs the JiraConnect and MantisConnect SOAP clients against two services started in-process.
 * JiraConnect's static settings point at the first service's BaseUrl. A sign-in with a wrong
 * password is expected to throw. The second sign-in returns the token that every later
 * JiraSoapServiceService call takes as its first argument, and that proxy talks to ServiceUrl
 * instead. The MantisConnect proxy sends user name and password with each call, and its last call
 * repeats one of them with a wrong password to print the fault.
 */
using System;
using System.Linq;
using System.Text;
using BugTrackerApi.JiraConnect;
using BugTrackerApi.Web_References.MantisConnect;
using TrackerSoapServices;

namespace BugTrackerApiExample
{
    /// <summary>
    /// The Jira and Mantis part of the example: starts the replacement SOAP services on loopback, signs in
    /// through JiraConnect.login (wrong and right password) and calls the proxies' operations that the
    /// library uses.
    /// </summary>
    internal static class SoapTrackers
    {
        public static void Run()
        {
            // Both services stay up only inside this block, so every proxy call must happen before
            // they are disposed at its end.
            using (var jira = new JiraSoapService())
            using (var mantis = new MantisConnectService())
            {
                // Started before their URLs are read and before any request is sent.
                jira.Start();
                mantis.Start();

                JiraConnect.JiraUrl = jira.BaseUrl;
                JiraConnect.JiraUser = "jsmith";
                JiraConnect.JiraPassword = "not-the-password";
                // A rejected sign-in arrives as an exception; catching it lets the run go on to
                // the second attempt with the changed password.
                try
                {
                    JiraConnect.login();
                }
                catch (Exception e)
                {
                    Console.WriteLine("JiraConnect.login() with a wrong password: {0}", e.Message);
                }
                JiraConnect.JiraPassword = "jira-pass-1";
                string token = JiraConnect.login();
                Console.WriteLine("JiraConnect.login(): token {0}", token);

                // The proxy is pointed at ServiceUrl, not at the BaseUrl that JiraConnect was
                // given.
                var proxy = new JiraSoapServiceService { Url = jira.ServiceUrl };
                RemoteIssue issue = proxy.getIssue(token, "DEMO-1");
                Console.WriteLine("Jira getIssue(DEMO-1): {0} {1} type {2}, status {3}, priority {4}, resolution {5}, reporter {6}, assignee {7}",
                    issue.id, issue.summary, issue.type, issue.status, issue.priority, issue.resolution, issue.reporter, issue.assignee);
                // Looks up the user named as the issue's reporter, so it depends on the getIssue
                // result above.
                Console.WriteLine("  getUser({0}): {1}", issue.reporter, proxy.getUser(token, issue.reporter).fullname);
                Console.WriteLine("  getIssueTypes: {0}", string.Join(", ", proxy.getIssueTypes(token).Select(t => t.id + " " + t.name)));
                Console.WriteLine("  getStatuses: {0}", string.Join(", ", proxy.getStatuses(token).Select(t => t.id + " " + t.name)));
                Console.WriteLine("  getPriorities: {0}", string.Join(", ", proxy.getPriorities(token).Select(t => t.id + " " + t.name)));
                Console.WriteLine("  getResolutions: {0}", string.Join(", ", proxy.getResolutions(token).Select(t => t.id + " " + t.name)));
                Console.WriteLine("  getAttachmentsFromIssue(DEMO-1): {0}", string.Join(", ", proxy.getAttachmentsFromIssue(token, "DEMO-1").Select(a => a.filename)));

                var mantisProxy = new MantisConnect { Url = mantis.ServiceUrl };
                // The positional arguments are user name, password, project id and access level,
                // matching the printed label and the wrong-password call below.
                Console.WriteLine("Mantis mc_project_get_users(project 1, access 55): {0}",
                    string.Join(", ", mantisProxy.mc_project_get_users("dev", "mantis-dev", "1", "55").Select(a => a.id + " " + a.name + " <" + a.email + ">")));
                Console.WriteLine("  mc_project_get_custom_fields(project 1): {0}",
                    string.Join(", ", mantisProxy.mc_project_get_custom_fields("dev", "mantis-dev", "1").Select(f => f.field.id + " " + f.field.name)));
                // The attachment comes back as bytes and is shown decoded as UTF-8 text.
                Console.WriteLine("  mc_issue_attachment_get(7): {0}", Encoding.UTF8.GetString(mantisProxy.mc_issue_attachment_get("dev", "mantis-dev", "7")));
                try
                {
                    mantisProxy.mc_project_get_users("dev", "not-the-password", "1", "55");
                }
                catch (Exception e)
                {
                    Console.WriteLine("  mc_project_get_users with a wrong password: {0}", e.Message);
                }
            }
        }
    }
}
