/*
 * Exercises ServerController, ProjectController and the work item classes against a local work
 * item server that keeps its data in a file. The constructor, which xUnit runs before every test,
 * copies DalvoVoTests.xml over DalvoVoTests.work.xml and removes the attachment folder of that
 * file, so each test starts from the same data. Tests that open a second connection in a later
 * using block read what the first block saved. server connects as user "tester", alpha opens the
 * Alpha project on that connection, and ids reduces a result to its work item IDs in result order.
 */
using System;
using System.IO;
using System.Linq;
using DalvoVo;
using DalvoVo.Core;
using Xunit;

namespace Enterprise.Tests.DalvoVoTests
{
    /// <summary>
    /// The wrapper's jobs against the work-item server replacement, whose data file (App.config) is a
    /// fresh copy of DalvoVoTests.xml for every test. The tests of this class run one after another.
    /// </summary>
    public class DalvoVoTests
    {
        /// <summary>
        /// Server address given to every ServerController the tests open.
        /// </summary>
        private const string ServerUrl = "http://localhost:8080/tfs-tests";

        /// <summary>
        /// The data files sit in a 009_DalvoVo folder below the test assembly's base directory.
        /// </summary>
        private static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "009_DalvoVo");

        public DalvoVoTests()
        {
            string work = Path.Combine(DataFolder, "DalvoVoTests.work.xml");
            // Overwrite is true, so a work copy left behind by an earlier test is replaced.
            File.Copy(Path.Combine(DataFolder, "DalvoVoTests.xml"), work, true);
            // Attachments saved by an earlier test sit in a folder named after the work file and
            // are removed here.
            if (Directory.Exists(work + ".attachments"))
            {
                Directory.Delete(work + ".attachments", true);
            }
        }

        private static ServerController server()
        {
            return new ServerController(new ServerConfiguration { ServerUrl = ServerUrl, UserName = "tester" });
        }

        private static ProjectController alpha(ServerController serverController)
        {
            return new ProjectController(serverController.ServerConfiguration, serverController.GetProject("Alpha"));
        }

        /// <summary>
        /// IDs in the order the collection yields them, so the assertions check the order too.
        /// </summary>
        private static int[] ids(TfsWorkItemCollection items)
        {
            return items.Select(i => i.ID).ToArray();
        }

        [Fact]
        public void Projects_AreListedAndFoundByNameOrId()
        {
            using (var sc = server())
            {
                Assert.Equal(new[] { "Alpha", "Beta" }, sc.GetAllProjects().Select(p => p.Name));
                // The name lookup ignores case, so "alpha" finds project 1.
                Assert.Equal(1, sc.GetProject("alpha").ID);
                Assert.Equal("Beta", sc.GetProject(2).Name);
                Assert.Null(sc.GetProject("Gamma"));
            }
        }

        [Fact]
        public void WorkItemTypes_OfTheProject()
        {
            using (var sc = server())
            {
                var types = alpha(sc).GetWorkItemTypes();
                Assert.Equal(new[] { "Bug", "Task" }, types.Select(t => t.Name));
                Assert.Equal(new[] { "ID", "Title", "State", "History", "Priority", "Changed By" }, types[0].FieldDefinitions.Select(f => f.Name));
            }
        }

        [Fact]
        public void StoredQueries_AreListedAndRunForTheProject()
        {
            using (var sc = server())
            {
                var pc = alpha(sc);
                Assert.Equal(new[] { "New bugs", "Not done" }, pc.GetStoredQueries().Select(q => q.Name));

                var newBugs = pc.GetStoredQuery(new Guid("3d3c8a57-0d5e-4c39-9b1a-5f0e2b7c9a11"));
                Assert.Equal(new[] { 1 }, ids(pc.GetWorkItemsByStoredQuery(newBugs)));
                var notDone = pc.GetStoredQuery(new Guid("a1b2c3d4-0000-4000-8000-000000000002"));
                Assert.Equal(new[] { 1, 2 }, ids(pc.GetWorkItemsByStoredQuery(notDone)));
                Assert.Null(pc.GetStoredQuery(Guid.Empty));
            }
        }

        [Fact]
        public void WorkItemsByIDs_LeaveOutUnknownIDs()
        {
            using (var sc = server())
            {
                // The result follows the order of the requested IDs and leaves out 99, which does
                // not exist; the store itself returns null for 99.
                Assert.Equal(new[] { 3, 1 }, ids(alpha(sc).GetWorkItemsByIDs(3, 99, 1)));
                Assert.Null(sc.WorkItemStore.GetWorkItem(99));
            }
        }

        [Fact]
        public void WorkItemsByTitle_ContainTheTextInTheProject_WithAndWithoutType()
        {
            using (var sc = server())
            {
                var pc = alpha(sc);
                // The title search ignores case and finds items 1 and 2 for "CRASH"; adding the
                // type Bug leaves only item 1.
                Assert.Equal(new[] { 1, 2 }, ids(pc.GetWorkItemsByTitle("CRASH")));
                Assert.Equal(new[] { 1 }, ids(pc.GetWorkItemsByTitle("crash", "Bug")));
            }
        }

        [Fact]
        public void AllWorkItems_OfTheProject_WithAndWithoutType()
        {
            using (var sc = server())
            {
                var pc = alpha(sc);
                // Items 1 to 3 belong to Alpha, and the first type returned, Bug, narrows them to
                // 1 and 3.
                Assert.Equal(new[] { 1, 2, 3 }, ids(pc.GetAllWorkItems()));
                Assert.Equal(new[] { 1, 3 }, ids(pc.GetAllWorkItems(pc.GetWorkItemTypes()[0])));
            }
        }

        [Fact]
        public void NewWorkItem_IsSavedWithNextIdDefaultsAndRevisions()
        {
            using (var sc = server())
            {
                TfsWorkItem item = new TfsWorkItem(alpha(sc).GetWorkItemTypes()[0]) { Title = "Freeze on exit" };
                // The first save assigns ID 5 and revision 1, and each further save adds a
                // revision.
                item.Save();
                Assert.Equal(5, item.ID);
                Assert.Equal(1, item.Rev);

                item.History = "Seen twice.";
                item.Save();
                Assert.Equal(2, item.Rev);
            }

            // A second connection reads the item back from the store instead of reusing the object
            // that was saved.
            using (var sc = server())
            {
                TfsWorkItem saved = sc.WorkItemStore.GetWorkItem(5);
                Assert.Equal("Freeze on exit", saved.Title);
                // The test did not set State, Priority or ChangedBy: they come from the type's
                // defaults and from the user name "tester" of the connection.
                Assert.Equal("New", saved.State);
                Assert.Equal(2, saved["Priority"]);
                Assert.Equal("tester", saved.ChangedBy);
                // One history value per revision: none on the first save and the text on the
                // second.
                Assert.Equal(new[] { null, "Seen twice." }, saved.Revisions.Select(r => (string)r.Fields.GetByName("History").Value));
            }
        }

        [Fact]
        public void Attachment_IsSavedAndDownloaded()
        {
            // A uniquely named temporary file is attached, and finally deletes it whether or not
            // the test passes.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(file, "stack trace");
            try
            {
                using (var sc = server())
                {
                    TfsWorkItem item = sc.WorkItemStore.GetWorkItem(1);
                    item.AddAttachment(new TfsAttachment(file, "log"));
                    item.Save();
                }

                using (var sc = server())
                {
                    TfsAttachment attachment = sc.WorkItemStore.GetWorkItem(1).Attachments.Single();
                    Assert.Equal("log", attachment.Comment);
                    // The downloaded bytes are decoded as UTF-8 and must match the text written to
                    // the temporary file.
                    Assert.Equal("stack trace", System.Text.Encoding.UTF8.GetString(new TfsAttachmentController(sc).DownloadAttachment(attachment)));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void NewWorkItem_WithoutRequiredField_FailsValidation()
        {
            using (var sc = server())
            {
                TfsWorkItem item = alpha(sc).GetWorkItemTypes()[0].NewWorkItem();
                // Validate reports one problem, the empty required Title.
                Assert.Single(item.Validate());
                Assert.Equal(TfsFieldStatus.InvalidEmpty, item.Fields.GetByName("Title").Status);
                Assert.False(item.IsValid());
                // Save refuses the invalid item with the client library's ValidationException and
                // leaves the ID at 0.
                Assert.Throws<Microsoft.TeamFoundation.WorkItemTracking.Client.ValidationException>(() => item.Save());
                Assert.Equal(0, item.ID);
            }

            using (var sc = server())
            {
                // Nothing was stored: ID 5, which a successful save would have taken, does not
                // exist on a new connection.
                Assert.Null(sc.WorkItemStore.GetWorkItem(5));
            }
        }

        [Fact]
        public void FieldValue_OutsideTheAllowedValues_IsRefused()
        {
            using (var sc = server())
            {
                TfsField priority = sc.WorkItemStore.GetWorkItem(1).Fields.GetByName("Priority");
                // Priority 7 is outside the allowed values, so the setter throws and the field
                // keeps its old value 1, which the message also names.
                var ex = Assert.Throws<TfsApiValidationException>(() => priority.Value = 7);
                Assert.StartsWith("Could not update the value of field 'Priority' (value now: '1')", ex.Message);
                Assert.Equal(1, priority.Value);
            }
        }
    }
}
