/*
 * Runs the Mantis issue, note and attachment controllers against a MantisConnect SOAP service that
 * is started inside each test. The proxy or the download URL is pointed at that service. Each test
 * that needs the service passes its body to Isolated.Run. The tests check how advanced-setting
 * keys map onto IssueData, how IssueData becomes a ZbtIssue, how summaries are cut, how note
 * settings are filled, and that a download uses the credentials from the settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Implementations.MantisBT;
using BugTrackerApi.Web_References.MantisConnect;
using TrackerSoapServices;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class MantisTests
    {
        /// <summary>
        /// With the default password the service calls are expected to succeed; any other password
        /// drives the access-denied cases.
        /// </summary>
        private static BugTrackerApiSettings settings(string password = "mantis-dev")
        {
            return new BugTrackerApiSettings { UserName = "dev", Password = password };
        }

        [Fact]
        public void FillAdvancedSettingsForIssue_MatchesAccountsAndCustomFields_AndDefaultsTheRest()
        {
            Isolated.Run(fillAdvancedSettingsForIssue);
        }

        private static void fillAdvancedSettingsForIssue()
        {
            using (var service = new MantisConnectService())
            {
                service.Start();
                var proxy = new MantisConnect { Url = service.ServiceUrl };
                var data = new IssueData { project = new ObjectRef { id = "1" }, category = "General" };
                // The keys cover the ways a value is matched. The reporter is given as an
                // upper-case e-mail and the handler by real name. A custom field is given once by
                // name and once by numeric ID. One key names no field at all.
                var advanced = new Dictionary<string, string>
                {
                    { "Mantis-Reporter", "ADA@TRACKER.TEST" },
                    { "Mantis-Handler", "Vera Viewer" },
                    { "Mantis-Priority", "30" },
                    { "Mantis-Version", "1.0" },
                    { "Mantis-Custom-customer", "ACME" },
                    { "Mantis-Custom-2", "1.4.2" },
                    { "Mantis-Custom-Nothing", "x" }
                };

                new MantisIssueController(proxy, settings()).FillAdvancedSettingsForIssue(advanced, data);

                // The upper-case e-mail still resolves to account 1, so the test expects e-mail
                // matching to ignore case; the name resolves to account 3.
                Assert.Equal("1", data.reporter.id);
                Assert.Equal("3", data.handler.id);
                // No category key is given, so the category already set on the IssueData stays as
                // it was.
                Assert.Equal("General", data.category);
                Assert.Equal("1.0", data.version);
                // Only the priority comes from a key (30). Each other reference gets the expected
                // default: severity 60, status 10, reproducibility 100, and resolution,
                // projection, eta and view state 10.
                Assert.Equal(new[] { "30", "60", "10", "100", "10", "10", "10", "10" },
                    new[] { data.priority, data.severity, data.status, data.reproducibility, data.resolution, data.projection, data.eta, data.view_state }.Select(r => r.id));
                // Each entry is shown as field id and value. The name "customer" resolves to field
                // 1 and "2" to field 2. The unknown name keeps its value with a null field, shown
                // here as an empty id.
                Assert.Equal(new[] { "1:ACME", "2:1.4.2", ":x" }, data.custom_fields.Select(c => (c.field == null ? "" : c.field.id) + ":" + c.value));

                var unchanged = new IssueData { project = new ObjectRef { id = "1" }, custom_fields = new CustomFieldValueForIssueData[0] };
                // A reporter matching no account leaves reporter null, and an empty custom-field
                // array stays empty rather than gaining entries.
                new MantisIssueController(proxy, settings()).FillAdvancedSettingsForIssue(new Dictionary<string, string> { { "Mantis-Reporter", "nobody" } }, unchanged);
                Assert.Null(unchanged.reporter);
                Assert.Empty(unchanged.custom_fields);

                // With the wrong password, the service's SOAP fault comes through as a
                // SoapException carrying the service's message.
                var ex = Assert.Throws<SoapException>(() => new MantisIssueController(proxy, settings("wrong")).FillAdvancedSettingsForIssue(advanced, new IssueData { project = new ObjectRef { id = "1" } }));
                Assert.Equal("Access denied", ex.Message);
            }
        }

        [Fact]
        public void FillIssueFromMantis_MakesACommonIssue_AndFetchesItsAttachments()
        {
            Isolated.Run(fillIssueFromMantis);
        }

        private static void fillIssueFromMantis()
        {
            using (var service = new MantisConnectService())
            {
                service.Start();
                var proxy = new MantisConnect { Url = service.ServiceUrl };
                // The data has a reporter, a status and a severity but no handler, plus two
                // attachments whose contents the controller has to fetch.
                var data = new IssueData
                {
                    id = "21",
                    summary = "Report crash",
                    description = "Saving crashes",
                    reporter = new AccountData { id = "1", email = "ada@tracker.test" },
                    status = new ObjectRef { id = "80", name = "resolved" },
                    severity = new ObjectRef { id = "70", name = "crash" },
                    category = "General",
                    attachments = new[] { new AttachmentData { id = "7", filename = "trace.txt" }, new AttachmentData { id = "8", filename = "settings.xml" } }
                };
                var issue = new ZbtIssue();

                new MantisIssueController(proxy, settings()).FillIssueFromMantis(issue, data);

                // State is taken from the status name and Type from the severity name, not from
                // their ids.
                Assert.Equal(new[] { "21", "Report crash", "Saving crashes", "resolved", "crash" }, new[] { issue.IssueID, issue.Summary, issue.Description, issue.State, issue.Type });
                // The reporter field carries the e-mail as its value and the account id as its ID.
                Assert.Equal("ada@tracker.test", issue.GetFieldByName("Mantis-Reporter").Value);
                Assert.Equal("1", issue.GetFieldByName("Mantis-Reporter").ID);
                // The handler field exists even though the issue has no handler; only its value is
                // null.
                Assert.Null(issue.GetFieldByName("Mantis-Handler").Value);
                Assert.Equal("General", issue.GetFieldByName("Mantis-Category").Value);
                Assert.Equal(new[] { "trace.txt", "settings.xml" }, issue.Attachments.Select(a => a.FileName));
                // The attachment content is downloaded from the service during the fill; here the
                // first file's text is checked.
                Assert.Equal("NullReferenceException at ReportWriter.Save", Encoding.UTF8.GetString(issue.Attachments[0].FileContent));

                var bare = new ZbtIssue();
                // With no attachments and no status in the IssueData, Attachments and State stay
                // null instead of becoming empty.
                new MantisIssueController(proxy, settings()).FillIssueFromMantis(bare, new IssueData { id = "22" });
                Assert.Null(bare.Attachments);
                Assert.Null(bare.State);
            }
        }

        [Fact]
        public void LimitSummary_CutsLongSummariesTo115Characters()
        {
            // Worked limits: 115 characters pass unchanged, while 116 become 114 characters plus
            // an ellipsis, which is 115 in total. Null passes through as null.
            Assert.Equal(new string('a', 115), MantisIssueController.LimitSummary(new string('a', 115)));
            Assert.Equal(new string('a', 114) + "…", MantisIssueController.LimitSummary(new string('a', 116)));
            Assert.Null(MantisIssueController.LimitSummary(null));
        }

        [Fact]
        public void FillAdvancedSettingsForNote_FindsTheReporter_AndSetsTheViewState()
        {
            Isolated.Run(fillAdvancedSettingsForNote);
        }

        private static void fillAdvancedSettingsForNote()
        {
            using (var service = new MantisConnectService())
            {
                service.Start();
                var controller = new MantisNoteController(new MantisConnect { Url = service.ServiceUrl }, settings());
                var bug = new IssueData { project = new ObjectRef { id = "1" } };

                var note = new IssueNoteData();
                // The reporter is found by e-mail among the project's users, giving account 2.
                // With no view-state key, the view state defaults to 10.
                controller.FillAdvancedSettingsForNote(new Dictionary<string, string> { { "Mantis-Reporter", "dave@tracker.test" } }, note, bug);
                Assert.Equal("2", note.reporter.id);
                Assert.Equal("10", note.view_state.id);

                var privateNote = new IssueNoteData();
                // An explicit view state is used as given, and without a reporter key the reporter
                // stays null.
                controller.FillAdvancedSettingsForNote(new Dictionary<string, string> { { "Mantis-ViewState", "50" } }, privateNote, bug);
                Assert.Null(privateNote.reporter);
                Assert.Equal("50", privateNote.view_state.id);
            }
        }

        [Fact]
        public void DownloadAttachment_SignsInWithTheSettings()
        {
            Isolated.Run(downloadAttachment);
        }

        private static void downloadAttachment()
        {
            using (var service = new MantisConnectService())
            {
                service.Start();
                // The attachment carries its own download URL, so the controller below gets a
                // proxy with no Url set.
                var attachment = new AttachmentData { id = "8", download_url = service.DownloadUrl("8") };

                // The download goes to download_url with the user name and password from the
                // settings.
                byte[] content = new MantisAttachmentController(new MantisConnect(), settings()).DownloadAttachment(attachment);
                Assert.Equal("<settings><title /></settings>", Encoding.UTF8.GetString(content));

                // Wrong credentials surface as a WebException whose response carries status 401.
                var ex = Assert.Throws<WebException>(() => new MantisAttachmentController(new MantisConnect(), settings("wrong")).DownloadAttachment(attachment));
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)ex.Response).StatusCode);
            }
        }
    }
}
