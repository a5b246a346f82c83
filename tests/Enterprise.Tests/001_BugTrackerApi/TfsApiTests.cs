/*
 * Runs TfsApi through IBugTrackerApiImplementation against the work-item server at ServerUrl,
 * whose data file is reset from TfsApiData.xml before every test. Tests add issues and notes and
 * then read them back through the same API. They also check the lookup rules for advanced-setting
 * keys, which source GetIssuesForProject prefers when several are given, what the capabilities
 * report, and that AzureConnect opens the store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BugTrackerApi;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Common.Params;
using BugTrackerApi.Implementations.Tfs;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    /// <summary>
    /// TfsApi against the work-item server replacement, on a fresh copy of TfsApiData.xml per test.
    /// </summary>
    public class TfsApiTests
    {
        /// <summary>
        /// AzureConnect is pointed at this address too, in the last test.
        /// </summary>
        private const string ServerUrl = "http://localhost:8081/tfs-bugtrackerapi";
        private readonly IBugTrackerApiImplementation _api;

        /// <summary>
        /// xUnit creates a new instance for every test, so each test starts from a freshly copied
        /// data file; Copy overwrites the previous work file.
        /// </summary>
        public TfsApiTests()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "001_BugTrackerApi");
            string work = Path.Combine(folder, "TfsApiWork.xml");
            File.Copy(Path.Combine(folder, "TfsApiData.xml"), work, true);
            File.SetLastWriteTimeUtc(work, DateTime.UtcNow);
            _api = new TfsApi(new BugTrackerApiSettings { WebServiceUrl = ServerUrl, UserName = "ann" });
        }

        private ZbtIssue issue(int id)
        {
            // Fetches one issue through the API by its id, as a string.
            return _api.GetIssue(new IssueInformation { IssueID = id.ToString() }).Issue;
        }

        [Fact]
        public void AddIssue_UsesTheTypeCustomFieldsAndAttachments()
        {
            // The type key has spaces around it and a lower-case value, and still selects Bug.
            // Custom fields are named once by field name and once by numeric id. Tfs-DomainName
            // plays no part in the add.
            var result = _api.AddIssue(new IssueAddInformation
            {
                ProjectID = 1,
                Issue = new ZbtIssue
                {
                    Summary = "Report fails",
                    Description = "With an empty list",
                    AdvancedSettings = new Dictionary<string, string>
                    {
                        { " Tfs-WorkItemType ", "bug" },
                        { "Tfs-Custom-severity", "1 - Critical" },
                        { "Tfs-Custom-10001", "3" },
                        { "Tfs-DomainName", "ignored" }
                    },
                    Attachments = new[] { new ZbtAttachment { FileName = "log.txt", FileContent = new byte[] { 1, 2, 3 } } }
                }
            });

            // The fresh data gives the new issue id 5.
            Assert.Equal(5, result.IssueID);
            ZbtIssue added = issue(5);
            Assert.Equal("Report fails", added.Summary);
            Assert.Equal("Bug", added.Type);
            // The new bug gets the state Active, which was not set in the request.
            Assert.Equal("Active", added.State);
            // "severity" reached the field named Severity, and id 10001 reached Priority.
            Assert.Equal("1 - Critical", added.GetFieldByName("Severity").Value);
            Assert.Equal("3", added.GetFieldByName("Priority").Value);
            var attachment = Assert.Single(added.Attachments);
            Assert.Equal("log.txt", attachment.FileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, attachment.FileContent);
        }

        [Fact]
        public void AddIssue_AdvancedSettingRules()
        {
            // An unknown type falls back to the project's first type; names match ignoring case.
            int task = _api.AddIssue(new IssueAddInformation
            {
                ProjectID = 1,
                Issue = new ZbtIssue { Summary = "Untyped", AdvancedSettings = new Dictionary<string, string> { { "Tfs-WorkItemType", "Epic" } } }
            }).IssueID;
            // "Epic" matches no type, so the issue gets the project's first type, Bug.
            Assert.Equal("Bug", issue(task).Type);
            int typed = _api.AddIssue(new IssueAddInformation
            {
                ProjectID = 1,
                Issue = new ZbtIssue { Summary = "Typed", AdvancedSettings = new Dictionary<string, string> { { "Tfs-WorkItemType", "TASK" } } }
            }).IssueID;
            // "TASK" matches Task even though the case differs.
            Assert.Equal("Task", issue(typed).Type);

            // A custom key naming no field of the type fails the add before anything is saved.
            var error = Assert.Throws<Exception>(() => _api.AddIssue(new IssueAddInformation
            {
                ProjectID = 1,
                Issue = new ZbtIssue
                {
                    Summary = "Wrong field",
                    AdvancedSettings = new Dictionary<string, string> { { "Tfs-WorkItemType", "Task" }, { "Tfs-Custom-Severity", "1 - Critical" } }
                }
            }));
            // Task has no Severity field, so the message names both the field and the type.
            Assert.Equal("TFS field with name or ID 'Severity' was not found in TFS work item type 'Task'.", error.Message);
            // The id after the last successful add is still unused, so nothing was stored.
            Assert.False(_api.IssueIDExists(new IssueIDExistsInformation { ProjectID = 1, BugID = typed + 1 }).Exists);
        }

        [Fact]
        public void AddNote_ReturnsTheRevisionThatGetNotesForIssueNumbersItBy()
        {
            var result = _api.AddNote(new NoteAddInformation { ProjectID = 1, BugID = 1, Note = "Fixed in build 13." });

            Assert.Equal(1, result.IssueID);
            // The note id is the revision created by the note: issue 1 had revision 2 and the new
            // note is revision 3.
            Assert.Equal(3, result.NoteID);
            var note = _api.GetNotesForIssue(new NotesQueryInformation { ProjectID = 1, BugID = 1 }).Notes.Last();
            Assert.Equal("Fixed in build 13.", note.NoteText);
            // GetNotesForIssue reports the same revision number as the note id.
            Assert.Equal("3", note.NoteID);
        }

        [Fact]
        public void GetNotesForIssue_ListsTheHistoryOfEachRevision()
        {
            // Each revision with history text gives one note whose id is that revision number.
            var note = Assert.Single(_api.GetNotesForIssue(new NotesQueryInformation { ProjectID = 1, BugID = 1 }).Notes);
            Assert.Equal(1, note.BugID);
            Assert.Equal("2", note.NoteID);
            Assert.Equal("Seen on build 12 only.", note.NoteText);
            Assert.Empty(_api.GetNotesForIssue(new NotesQueryInformation { ProjectID = 1, BugID = 3 }).Notes);
            // An issue without history gives an empty list; an unknown issue gives null.
            Assert.Null(_api.GetNotesForIssue(new NotesQueryInformation { ProjectID = 1, BugID = 999 }).Notes);
        }

        [Fact]
        public void IssueIDExists()
        {
            Assert.True(_api.IssueIDExists(new IssueIDExistsInformation { ProjectID = 1, BugID = 3 }).Exists);
            Assert.False(_api.IssueIDExists(new IssueIDExistsInformation { ProjectID = 1, BugID = 999 }).Exists);
        }

        [Fact]
        public void GetListValues_ListsTheAllowedValuesOfACustomField()
        {
            // A field named by id lists its allowed values; a field with none gives null.
            var values = _api.GetListValues(new FieldListValuesInformation { ProjectID = 1, SettingKey = "Tfs-Custom-10002" }).Values;
            Assert.Equal(new[] { "1 - Critical", "3 - Medium" }, values.Select(v => v.Value));
            Assert.Null(_api.GetListValues(new FieldListValuesInformation { ProjectID = 1, SettingKey = "Tfs-Custom-Found In" }).Values);
            // The work-item type key is not a custom-field key and is rejected; an unknown field
            // name throws a general Exception.
            Assert.Throws<ArgumentOutOfRangeException>(() => _api.GetListValues(new FieldListValuesInformation { ProjectID = 1, SettingKey = "Tfs-WorkItemType" }));
            Assert.Throws<Exception>(() => _api.GetListValues(new FieldListValuesInformation { ProjectID = 1, SettingKey = "Tfs-Custom-Nothing" }));
        }

        [Fact]
        public void GetProject()
        {
            // The project id arrives as a string, and the returned info also carries it as an
            // integer.
            var project = _api.GetProject(new ProjectInformation { ProjectID = "2" }).Info;
            Assert.Equal("Beta", project.Name);
            Assert.Equal(2, project.ValueAsInt);
        }

        [Fact]
        public void GetProjects_ListsThemOnlyWithAUsableSetting()
        {
            Assert.Equal(new[] { "Alpha", "Beta" }, _api.GetProjects(new ProjectsInformation()).Infos.Select(p => p.Name));
            IBugTrackerApiImplementation unusable = new TfsApi(new BugTrackerApiSettings());
            // Settings without a server URL give an empty project list, while null settings throw
            // from the constructor.
            Assert.Empty(unusable.GetProjects(new ProjectsInformation()).Infos);
            Assert.Throws<ArgumentException>(() => new TfsApi(null));
        }

        [Fact]
        public void GetCustomFields_AreTheFieldsEveryTypeHas()
        {
            var fields = _api.GetCustomFields(new CustomFieldsInformation { ProjectID = 1 }).Fields;
            // Only fields shared by every work-item type are returned, in this order.
            Assert.Equal(new[] { "ID", "Rev", "Title", "State", "Work Item Type", "Team Project", "Description", "History" }, fields.Select(f => f.Name));
            Assert.Equal("-3", fields[0].Value);
        }

        [Fact]
        public void GetIssue_GivesFieldsWithTheirTypes()
        {
            ZbtIssue bug = issue(1);
            Assert.Equal("1", bug.IssueID);
            Assert.Equal("App crash on start", bug.Summary);
            Assert.Equal("Closes after the splash screen.", bug.Description);
            Assert.Equal("Active", bug.State);
            Assert.Equal("Bug", bug.Type);
            ZbtIssueField priority = bug.GetFieldByName("Priority");
            // Priority is reported by field id, with its value as text and its type as Integer.
            Assert.Equal("10001", priority.ID);
            Assert.Equal("1", priority.Value);
            Assert.Equal("Integer", priority.Type);
            // Description is typed Html, and an issue with no files gives null Attachments.
            Assert.Equal("Html", bug.GetFieldByName("Description").Type);
            Assert.Null(bug.Attachments);
        }

        [Fact]
        public void GetIssuesForProject_ByEachSource()
        {
            // Sets project 1 on the query and returns only the ids of the issues found.
            Func<IssuesForProjectInformation, IEnumerable<string>> ids = i =>
            {
                i.ProjectID = 1;
                return _api.GetIssuesForProject(i).Issues.Select(x => x.IssueID);
            };

            // The manual query returns the closed issue 2, so it wins over the stored query given
            // next to it.
            Assert.Equal(new[] { "2" }, ids(new IssuesForProjectInformation
            {
                ManualQuery = "SELECT [System.Id] FROM WorkItems WHERE [System.TeamProject] = @project AND [System.State] = 'Closed'",
                StoredQuery = "0f5d7b8e-51d2-4a1c-8f3e-1d9a2c6b7e10"
            }));
            // The stored query returns 1 even though the id list names only 3, so the stored query
            // wins over the ids.
            Assert.Equal(new[] { "1" }, ids(new IssuesForProjectInformation { StoredQuery = "0f5d7b8e-51d2-4a1c-8f3e-1d9a2c6b7e10", IssueIDs = new[] { "3" } }));
            Assert.Equal(new[] { "1", "3" }, ids(new IssuesForProjectInformation { IssueIDs = new[] { "1", "3" }, SearchText = "crash" }));
            // An id list is narrowed by the issue type: of 1 and 3, only 1 is a Bug.
            Assert.Equal(new[] { "1" }, ids(new IssuesForProjectInformation { IssueIDs = new[] { "1", "3" }, IssueType = "Bug" }));
            Assert.Equal(new[] { "1", "2" }, ids(new IssuesForProjectInformation { SearchText = "crash", IssueType = "Bug" }));
            Assert.Equal(new[] { "1", "2", "3" }, ids(new IssuesForProjectInformation { SearchText = "crash" }));
            Assert.Equal(new[] { "3" }, ids(new IssuesForProjectInformation { IssueType = "Task" }));
            // With no criteria, every issue of the project is returned.
            Assert.Equal(new[] { "1", "2", "3" }, ids(new IssuesForProjectInformation()));
        }

        [Fact]
        public void GetCapabilities_WithIssueTypesAndStoredQueries()
        {
            var capabilities = _api.GetCapabilities(new CapabilitiesInformation { ProjectID = "1", WantIssueTypes = true, WantStoredQueries = true });

            Assert.True(capabilities.CanGetIssuesByStoredQuery && capabilities.CanGetIssuesByIDs && capabilities.CanGetIssuesByType
                        && capabilities.CanGetIssuesSearchString && capabilities.AcceptsHtmlInput);
            Assert.Contains("Tfs-Custom-", capabilities.AdvancedSettingValuesDescription);
            // The names are the bare custom prefix, one custom key per shared field, and the fixed
            // keys, in sorted order.
            Assert.Equal(new[] { "Tfs-Custom-", "Tfs-Custom-Description", "Tfs-Custom-History", "Tfs-Custom-ID", "Tfs-Custom-Rev", "Tfs-Custom-State",
                                 "Tfs-Custom-Team Project", "Tfs-Custom-Title", "Tfs-Custom-Work Item Type", "Tfs-DomainName", "Tfs-UseImpersonation", "Tfs-WorkItemType" },
                         capabilities.SupportedAdvancedSettingsNames);
            Assert.Equal(new[] { "Bug", "Task" }, capabilities.IssueTypes.Select(t => t.Value));
            // Value carries the type name and Name carries its description.
            Assert.Equal("A defect", capabilities.IssueTypes[0].Name);
            var query = Assert.Single(capabilities.StoredQueries);
            Assert.Equal("Active bugs", query.Name);
            Assert.Equal("0f5d7b8e-51d2-4a1c-8f3e-1d9a2c6b7e10", query.Value);

            // Issue types are only filled when asked for, and asking for them without a project id
            // throws.
            Assert.Null(_api.GetCapabilities(new CapabilitiesInformation()).IssueTypes);
            Assert.Throws<ArgumentOutOfRangeException>(() => _api.GetCapabilities(new CapabilitiesInformation { WantIssueTypes = true }));
        }

        [Fact]
        public void AzureConnect_OpensTheStoreOfTheServerAtTheAddress()
        {
            // TFSUrl is static, so it is saved here and restored in finally for the tests that
            // follow.
            string defaultUrl = AzureConnect.TFSUrl;
            try
            {
                AzureConnect.TFSUrl = ServerUrl;
                var store = AzureConnect.connectToTfs("Alpha");
                Assert.Equal(new[] { "Alpha", "Beta" }, store.Projects.Cast<Microsoft.TeamFoundation.WorkItemTracking.Client.Project>().Select(p => p.Name));
                // An empty project name gives null instead of a store.
                Assert.Null(AzureConnect.connectToTfs(""));
            }
            finally
            {
                AzureConnect.TFSUrl = defaultUrl;
            }
        }
    }
}
