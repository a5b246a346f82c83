/*
 * Resets the work file and its attachments folder before any API call, then calls the
 * implementation in a fixed order: project reads, capabilities, field lists, issue queries through
 * print, then adding an issue. The ID returned by the add feeds the note, the read-back and the
 * second note listing. Project 1 is assumed throughout. The last steps set static URLs on
 * AzureConnect and GitHubConnect before calling them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BugTrackerApi;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using BugTrackerApi.Implementations.Tfs;
using GitHubApi.Stub;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace BugTrackerApiExample
{
    /// <summary>
    /// The bug-tracker API's caller: creates the TFS implementation from settings that point at the
    /// work-item server replacement (App.config; a fresh copy of DalvoVoSample.xml each run), runs
    /// each job and prints the result; then opens a work-item store through AzureConnect and lists
    /// the repositories through GitHubConnect against the local GitHub API replacement.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The API settings and AzureConnect share this address, so both reach the same server.
        /// </summary>
        private const string ServerUrl = "http://localhost:8080/tfs";

        private static void Main()
        {
            // The sample data files lie beside the program.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Overwrite is true, so a work file left by an earlier run is replaced instead of
            // raising an exception.
            File.Copy("DalvoVoSample.xml", "BugTrackerApiExample.work.xml", true);
            // Directory.Delete throws on a missing folder, hence the check; recursive true removes
            // the folder's files as well.
            if (Directory.Exists("BugTrackerApiExample.work.xml.attachments"))
                Directory.Delete("BugTrackerApiExample.work.xml.attachments", true);

            // The Logging callback gets a message and a category and prints both indented, so log
            // lines interleave with the results.
            var settings = new BugTrackerApiSettings
            {
                WebServiceUrl = ServerUrl,
                UserName = Environment.UserName,
                Logging = (message, category) => Console.WriteLine("  log ({0}): {1}", category, message)
            };
            IBugTrackerApiImplementation api = new TfsApi(settings);

            Console.WriteLine("Projects:");
            foreach (ZbtProject p in api.GetProjects(new ProjectsInformation()).Infos)
                Console.WriteLine("  {0} {1}", p.Value, p.Name);
            // The project ID is a string here but an int in later requests such as custom fields,
            // notes and issues.
            Console.WriteLine("Project 1: {0}", api.GetProject(new ProjectInformation { ProjectID = "1" }).Info.Name);

            // Issue types and stored queries are requested explicitly; the lists printed below and
            // the stored query used later come from this result.
            CapabilitiesResult capabilities = api.GetCapabilities(new CapabilitiesInformation { ProjectID = "1", WantIssueTypes = true, WantStoredQueries = true });
            Console.WriteLine("Capabilities: stored query {0}, IDs {1}, type {2}, search {3}, HTML {4}",
                capabilities.CanGetIssuesByStoredQuery, capabilities.CanGetIssuesByIDs, capabilities.CanGetIssuesByType,
                capabilities.CanGetIssuesSearchString, capabilities.AcceptsHtmlInput);
            Console.WriteLine("  settings: {0}", string.Join(", ", capabilities.SupportedAdvancedSettingsNames));
            Console.WriteLine("  issue types: {0}", string.Join(", ", capabilities.IssueTypes.Select(t => t.Value + " (" + t.Name + ")")));
            Console.WriteLine("  stored queries: {0}", string.Join(", ", capabilities.StoredQueries.Select(q => q.Name + " " + q.Value)));

            Console.WriteLine("Custom fields of project 1: {0}",
                string.Join(", ", api.GetCustomFields(new CustomFieldsInformation { ProjectID = 1 }).Fields.Select(f => f.Name + " " + f.Value)));
            // This setting key is the same one set in the new issue's AdvancedSettings below.
            Console.WriteLine("Values of Tfs-Custom-Severity: {0}",
                string.Join(", ", api.GetListValues(new FieldListValuesInformation { ProjectID = 1, SettingKey = "Tfs-Custom-Severity" }).Values.Select(v => v.Value)));

            // print sets ProjectID to 1 itself, so only the query criteria are given here.
            print("Issues by manual query (State <> 'Closed'):", api, new IssuesForProjectInformation
            {
                ManualQuery = "SELECT [System.Id] FROM WorkItems WHERE [System.TeamProject] = @project AND [System.State] <> 'Closed'"
            });
            // Indexing element 0 relies on the capabilities listing at least one stored query; its
            // Name is shown and its Value is sent.
            print("Issues by stored query '" + capabilities.StoredQueries[0].Name + "':", api, new IssuesForProjectInformation { StoredQuery = capabilities.StoredQueries[0].Value });
            print("Issues by IDs 1, 3:", api, new IssuesForProjectInformation { IssueIDs = new[] { "1", "3" } });
            print("Issues by search text 'crash' of type Bug:", api, new IssuesForProjectInformation { SearchText = "crash", IssueType = "Bug" });
            // No criterion is set besides the project that print adds.
            print("All issues:", api, new IssuesForProjectInformation());

            Console.WriteLine("Issue 1 exists: {0}; issue 999 exists: {1}",
                api.IssueIDExists(new IssueIDExistsInformation { ProjectID = 1, BugID = 1 }).Exists,
                api.IssueIDExists(new IssueIDExistsInformation { ProjectID = 1, BugID = 999 }).Exists);

            // AdvancedSettings carries values keyed by setting name: the work item type, the
            // severity field listed above and a custom field. The attachment bytes are the UTF-8
            // encoding of a short text.
            IssueAddResult added = api.AddIssue(new IssueAddInformation
            {
                ProjectID = 1,
                Issue = new ZbtIssue
                {
                    Summary = "Crash report from the example",
                    Description = "Created through the bug-tracker API.",
                    AdvancedSettings = new Dictionary<string, string>
                    {
                        { "Tfs-WorkItemType", "Bug" },
                        { "Tfs-Custom-Severity", "2 - High" },
                        { "Tfs-Custom-10001", "3" }
                    },
                    Attachments = new[] { new ZbtAttachment { FileName = "trace.txt", FileContent = Encoding.UTF8.GetBytes("at Main()") } }
                }
            });
            Console.WriteLine("Added issue {0}.", added.IssueID);

            // The IssueID returned by the add links the note to the new issue.
            NoteAddResult note = api.AddNote(new NoteAddInformation { ProjectID = 1, BugID = added.IssueID, Note = "Seen again on build 14." });
            Console.WriteLine("Added note {0} to issue {1}.", note.NoteID, note.IssueID);

            // IssueInformation takes the ID as a string, so the int from the add result is
            // converted.
            ZbtIssue issue = api.GetIssue(new IssueInformation { IssueID = added.IssueID.ToString() }).Issue;
            Console.WriteLine("Issue {0}: [{1}] {2} ({3})", issue.IssueID, issue.Type, issue.Summary, issue.State);
            foreach (string name in new[] { "Priority", "Severity", "Description", "Rev" })
            {
                // Reads each of the four fields by name from the issue just read back and prints
                // its ID, type and value.
                ZbtIssueField field = issue.GetFieldByName(name);
                Console.WriteLine("  {0} (ID {1}, {2}) = {3}", field.Name, field.ID, field.Type, field.Value);
            }
            // Content is decoded as UTF-8, matching how it was encoded when the issue was added.
            foreach (ZbtAttachment attachment in issue.Attachments)
                Console.WriteLine("  attachment {0}: {1}", attachment.FileName, Encoding.UTF8.GetString(attachment.FileContent));

            Console.WriteLine("Notes of issue 1:");
            foreach (ZbtNote n in api.GetNotesForIssue(new NotesQueryInformation { ProjectID = 1, BugID = 1 }).Notes)
                Console.WriteLine("  {0}: {1}", n.NoteID, n.NoteText);
            Console.WriteLine("Notes of issue {0}:", added.IssueID);
            foreach (ZbtNote n in api.GetNotesForIssue(new NotesQueryInformation { ProjectID = 1, BugID = added.IssueID }).Notes)
                Console.WriteLine("  {0}: {1}", n.NoteID, n.NoteText);

            // AzureConnect.TFSUrl is assigned before connectToTfs, pointing it at the same server
            // as the API settings.
            AzureConnect.TFSUrl = ServerUrl;
            WorkItemStore store = AzureConnect.connectToTfs("DefaultCollection");
            // Cast<Project> lets LINQ read names from the store's project collection.
            Console.WriteLine("AzureConnect.connectToTfs(\"DefaultCollection\"): projects {0}",
                string.Join(", ", store.Projects.Cast<Project>().Select(p => p.Name)));

            // getProject runs inside the using block while the local server exists; the server is
            // disposed right after.
            using (var gitHub = new GitHubApiServer("github.xml"))
            {
                // The URL is the server's base Url plus the repositories path and a token query
                // parameter.
                GitHubConnect.GitHubApiUrl = gitHub.Url + "user/repos?access_token=local-token-octo";
                Console.WriteLine("GitHubConnect.getProject(): {0}", GitHubConnect.getProject());
            }

            // Runs last, after the GitHub server has been disposed.
            SoapTrackers.Run();
        }

        private static void print(string caption, IBugTrackerApiImplementation api, IssuesForProjectInformation information)
        {
            // Overwrites any ProjectID the caller set on the passed object, so every query here
            // runs against project 1.
            information.ProjectID = 1;
            Console.WriteLine(caption);
            foreach (ZbtIssue issue in api.GetIssuesForProject(information).Issues)
                Console.WriteLine("  {0} [{1}] {2} ({3})", issue.IssueID, issue.Type, issue.Summary, issue.State);
        }
    }
}
