/*
 * Drives the plug-in through the calls a host makes. The constructor copies the server data, wires
 * PlugInAssembly and the module to a TestHost, and raises ProjectLoaded so both hold the project.
 * Tests then use the module through its ITfsConnect face, change the project's DynamicSettings
 * directly, or set them through the configuration dialog's property grid. Result-item tests build
 * an edit control, fill it with NotifyLoaded from the linked work item or the field defaults,
 * write it back with NotifyStored, and then check the server and the test case's attributes.
 * Server lookups go to the root URL after the host has expanded its placeholder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SybeNix.PlugInConnector.Common;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic.Attributes;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.UI;
using Xunit;
using Attribute = SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute;

namespace Enterprise.Tests.TfsPlugInTests
{
    /// <summary>
    /// The plug-in as a host joins it: PlugInAssembly and TfsConnectPlugInModule with a test host, a
    /// loaded project whose root URL (with the host's placeholder) points at the work-item server
    /// replacement, which works on a fresh copy of TfsPlugInTests.xml for every test. Needs a display
    /// (xvfb-run). The tests of this class run one after another.
    /// </summary>
    public class TfsPlugInTests
    {
        /// <summary>
        /// Field settings as the plug-in stores them. The items are out of order on purpose:
        /// orderPosition sorts them to Title, State, History, Assigned To. Assigned To is hidden
        /// but has a default value.
        /// </summary>
        private const string FieldInfosXml =
            "<configuration>" +
            "<item heightInLines=\"3\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"\" orderPosition=\"2\" fieldDefinition_ID=\"54\" fieldDefinition_Name=\"History\" />" +
            "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"Failed test\" orderPosition=\"0\" fieldDefinition_ID=\"1\" fieldDefinition_Name=\"Title\" />" +
            "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"New\" orderPosition=\"1\" fieldDefinition_ID=\"2\" fieldDefinition_Name=\"State\" />" +
            "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"False\" defaultValue=\"ann\" orderPosition=\"3\" fieldDefinition_ID=\"24\" fieldDefinition_Name=\"Assigned To\" />" +
            "</configuration>";

        private readonly TestHost _host = new TestHost();
        private readonly PlugInAssembly _assembly;
        private readonly TfsConnectPlugInModule _module;
        private readonly ITfsConnect _connect;
        private readonly Project _project;

        public TfsPlugInTests()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "008_TfsPlugIn");
            // xUnit makes a new instance for each test, so each test starts from an unchanged copy
            // of the data. Saves by earlier tests are overwritten here.
            File.Copy(Path.Combine(folder, "TfsPlugInTests.xml"), Path.Combine(folder, "TfsPlugInTests.work.xml"), true);

            _assembly = new PlugInAssembly { Host = _host };
            _assembly.Initialize();
            _module = new TfsConnectPlugInModule();
            ((IPlugInModule)_module).Host = _host;
            ((IPlugInModule)_module).Initialize();
            // The module itself is the ITfsConnect object the tests call.
            _connect = _module;

            _project = newProject("tfs-plugin-tests");
            // Both the assembly and the module take the project from this event; without it,
            // Project stays null and the enabled flags read false.
            _host.Raise("ProjectLoaded", _project);
        }

        private static Project newProject(string server)
        {
            var project = new Project { Name = "Test project" };
            project.DynamicSettings["Tfs-IsActive"] = true;
            project.DynamicSettings["Tfs-IsTestWizardIntegrationEnabled"] = true;
            // The host's ExecuteMethod replaces the placeholder; the path after it picks the
            // server's data.
            project.DynamicSettings["Tfs-RootUrl"] = "http://{Server}/" + server;
            project.DynamicSettings["Tfs-UserName"] = "tester";
            project.DynamicSettings["Tfs-FieldInfos"] = FieldInfosXml;
            project.DynamicSettings["Tfs-NewWorkItemInfo"] = "<configuration projectID=\"1\" projectName=\"Alpha\" workItemTypeName=\"Bug\" />";
            return project;
        }

        #region Plug-in and module

        [Fact]
        public void PlugIn_NamesItsSettingAndFollowsTheProjectStates()
        {
            Assert.Equal("TFS plug-in", _assembly.Name);
            Assert.True(((IPlugInModule)_module).IsActive);
            Assert.Contains("tfs-plugin-active", _assembly.RawConfigurationFileAppSettingDescriptions.Keys);
            Assert.Same(_project, _assembly.Project);
            Assert.Same(_project, _module.Project);

            // ProjectClosing alone changes nothing: the project and the enabled flag are kept
            // until ProjectClosed.
            _host.Raise("ProjectClosing", _project);
            Assert.Same(_project, _assembly.Project);
            Assert.True(_connect.IsEnabled);

            _host.Raise("ProjectClosed", null);
            Assert.Null(_assembly.Project);
            Assert.Null(_module.Project);
            Assert.False(_connect.IsEnabled);
            Assert.False(_connect.IsTestWizardIntegrationEnabled);
        }

        [Fact]
        public void ProjectClosed_DropsTheServerConnection()
        {
            // The loaded project's server has Alpha and Gamma. The other server path has Alpha and
            // Beta, so a changed list shows that the new project's server is the one being asked.
            Assert.Equal(new[] { "Alpha", "Gamma" }, _connect.GetProjects().Select(p => p.Name));

            _host.Raise("ProjectClosed", null);
            _host.Raise("ProjectLoaded", newProject("tfs-plugin-other"));

            Assert.Equal(new[] { "Alpha", "Beta" }, _connect.GetProjects().Select(p => p.Name));
        }

        #endregion

        #region Settings the host reads

        [Fact]
        public void EnabledFlags_NeedTheIntegrationActive()
        {
            Assert.True(_connect.IsEnabled);
            Assert.True(_connect.IsTestWizardIntegrationEnabled);

            // The flags are read from the settings on each call, not cached: a direct change is
            // seen at once.
            _project.DynamicSettings["Tfs-IsActive"] = false;

            Assert.False(_connect.IsEnabled);
            Assert.False(_connect.IsTestWizardIntegrationEnabled);
            Assert.Equal(false, _connect.GetDiscreteValue(DiscreteTfsItem.TfsIntegrationTestWizardEnabled, _project));
        }

        [Fact]
        public void DiscreteValuesAndScopes()
        {
            // The placeholder is expanded when the root URL is read this way. The configuration
            // summary shows it unexpanded.
            Assert.Equal("http://localhost:8080/tfs-plugin-tests", _connect.GetDiscreteValue(DiscreteTfsItem.TfsRootUrl, _project));
            Assert.Null(_connect.GetDiscreteValue(DiscreteTfsItem.ProjectInWhichRequirementsAreStored, _project));
            // A value outside the enum's members throws instead of giving null.
            Assert.Throws<ArgumentOutOfRangeException>(() => _connect.GetDiscreteValue((DiscreteTfsItem)99, _project));

            var testPlan = new TestPlan(_project);
            Assert.True(_connect.IsConfigurable(_project));
            Assert.True(_connect.IsConfigurable(testPlan));
            Assert.False(_connect.IsConfigurable("no scope"));
            Assert.True(_connect.IsConfigured(testPlan));
            // A test plan counts as configured through its project, yet only the project itself
            // gets a summary text.
            Assert.Null(_connect.GetUserFriendlyConfigurationSummary(testPlan));
        }

        [Fact]
        public void IsConfigured_NeedsAnHttpRootUrl_AndTheSummaryLeavesOutThePassword()
        {
            // The password is set through the grid's property, so it is stored the way the dialog
            // stores it, not written straight into the settings.
            settingsObject(o => property(o, "TfsPassword").SetValue(o, "secret"));
            Assert.True(_connect.IsConfigured(_project));
            string summary = _connect.GetUserFriendlyConfigurationSummary(_project);
            Assert.Contains("Root URL: http://{Server}/tfs-plugin-tests", summary);
            Assert.Contains("User name: tester", summary);
            Assert.DoesNotContain("secret", summary);

            // A root URL that is not HTTP counts as not configured, and so does a missing one.
            _project.DynamicSettings["Tfs-RootUrl"] = "ftp://localhost/tfs";
            Assert.False(_connect.IsConfigured(_project));
            _project.DynamicSettings["Tfs-RootUrl"] = null;
            Assert.False(_connect.IsConfigured(_project));
        }

        [Fact]
        public void Configure_ShowsTheProjectSettingsAndReconnectsAfterwards()
        {
            Assert.Equal(new[] { "Alpha", "Gamma" }, _connect.GetProjects().Select(p => p.Name));
            // Changing the setting does not reconnect: the old connection and its projects stay in
            // use until Configure runs.
            _project.DynamicSettings["Tfs-RootUrl"] = "http://{Server}/tfs-plugin-other";
            Assert.Equal(new[] { "Alpha", "Gamma" }, _connect.GetProjects().Select(p => p.Name));

            var shown = new Dictionary<string, string>();
            // Configure shows a modal dialog and does not return until it closes. This WinForms
            // timer ticks inside the dialog's message loop, records the title and each browsable
            // grid property as display text, and closes the dialog so Configure returns. Single
            // fails if any other form is open.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                Form dialog = Application.OpenForms.Cast<Form>().Single();
                shown["$title"] = dialog.Text;
                object settings = grid(dialog).SelectedObject;
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(settings))
                    if (p.IsBrowsable)
                        shown[p.DisplayName] = p.Converter.ConvertToString(p.GetValue(settings));
                dialog.Close();
            };
            timer.Start();
            _connect.Configure(null, _project);

            Assert.Equal("TFS configuration", shown["$title"]);
            // The count in the text matches the four items in FieldInfosXml.
            Assert.Equal("Field information (4)", shown["Fields"]);
            Assert.Equal("New work item: Alpha / Bug", shown["New work items"]);
            Assert.Equal("Yes", shown["TFS integration active"]);
            // After the dialog closes, the module connects again and picks up the root URL changed
            // above.
            Assert.Equal(new[] { "Alpha", "Beta" }, _connect.GetProjects().Select(p => p.Name));
        }

        #endregion

        #region Server look-ups

        [Fact]
        public void Projects_QueriesAndTypes()
        {
            // Project names match without regard to case. An unknown name gives null, and an empty
            // name throws.
            ITfsProject alpha = _connect.GetProject("ALPHA");
            Assert.Equal(1, alpha.ID);
            Assert.Null(_connect.GetProject("Delta"));
            Assert.Throws<ArgumentException>(() => _connect.GetProject(""));
            Assert.Equal(new[] { "New bugs" }, _connect.GetStoredQueries(alpha).Select(q => q.Name));
            Assert.Equal(new[] { "Bug", "Task" }, _connect.GetWorkItemTypes(alpha).Select(t => t.Name));
        }

        [Fact]
        public void WorkItems_ByQueryIdsAndTitle()
        {
            ITfsProject alpha = _connect.GetProject("Alpha");
            // The stored query "New bugs" yields only item 1.
            Assert.Equal(new[] { 1 }, _connect.GetWorkItemsByStoredQuery(alpha, _connect.GetStoredQueries(alpha)[0]).Select(w => w.ID));
            // Results keep the order of the ids asked for, and an id with no item is skipped.
            Assert.Equal(new[] { 2, 1 }, _connect.GetWorkItemsByIDs(alpha, new[] { 2, 99, 1 }).Select(w => w.ID));
            // Without a project, ids are looked up across all projects; item 3 is "Search crash
            // logs".
            Assert.Equal(new[] { "Slow search", "Search crash logs" }, _connect.GetWorkItemsByIDs(new[] { 2, 3 }).Select(w => w.Title));
            Assert.Equal("Done", _connect.GetWorkItemByID(alpha, 2).State);
            Assert.Null(_connect.GetWorkItemByID(alpha, 99));
            Assert.Equal("Task", _connect.GetWorkItemByID(3).Type.Name);
            // Both titles contain "crash". The order of the results is not fixed, so the ids are
            // sorted before comparing; the overload with a type name keeps only Task items.
            Assert.Equal(new[] { 1, 3 }, _connect.GetWorkItemsByTitle(alpha, "crash").Select(w => w.ID).OrderBy(i => i));
            Assert.Equal(new[] { 3 }, _connect.GetWorkItemsByTitle(alpha, "crash", "Task").Select(w => w.ID));
        }

        [Fact]
        public void FieldTypes_MapToTheHostTypes()
        {
            ITfsWorkItem item = _connect.GetWorkItemByID(1);
            // Field names are looked up without regard to case ("title" finds Title). Each server
            // field type maps to its own TfsFieldType.
            Func<string, TfsFieldType> type = name => item.GetFieldByName(name).FieldDefinition.FieldType;

            Assert.Equal(TfsFieldType.String, type("title"));
            Assert.Equal(TfsFieldType.Integer, type("ID"));
            Assert.Equal(TfsFieldType.Html, type("Description"));
            Assert.Equal(TfsFieldType.History, type("History"));
            Assert.Equal(TfsFieldType.TreePath, type("Area Path"));
            Assert.Equal(TfsFieldType.DateTime, type("Created Date"));
            Assert.Equal(TfsFieldType.Double, type("Remaining Work"));
            Assert.Equal(new[] { "New", "Done" }, item.GetFieldByName("State").FieldDefinition.AllowedValues);
        }

        #endregion

        #region Stored settings

        [Fact]
        public void Password_IsStoredEncrypted_AndPlainOrEmptySettingsStillRead()
        {
            // The stored setting is non-empty and does not contain the plain password. Reading it
            // back through the grid gives the password again.
            settingsObject(o => property(o, "TfsPassword").SetValue(o, "secret"));
            var stored = (string)_project.DynamicSettings["Tfs-Password"];
            Assert.False(string.IsNullOrEmpty(stored));
            Assert.DoesNotContain("secret", stored);
            Assert.Equal("secret", settingsObject(o => property(o, "TfsPassword").GetValue(o)));

            // A value that was never encrypted is read back as it stands, and a null setting reads
            // as null.
            _project.DynamicSettings["Tfs-Password"] = "plain old";
            Assert.Equal("plain old", settingsObject(o => property(o, "TfsPassword").GetValue(o)));
            _project.DynamicSettings["Tfs-Password"] = null;
            Assert.Null(settingsObject(o => property(o, "TfsPassword").GetValue(o)));
        }

        [Fact]
        public void FieldInfos_RoundTripThroughTheirXml_InOrderPosition()
        {
            var infos = (TfsTestResultFieldInfoCollection)settingsObject(o => property(o, "FieldInfos").GetValue(o));
            // The list comes out in orderPosition order, not in the order of the XML, so infos[2]
            // is History (height 3 becomes 5) and infos[3] is the hidden Assigned To.
            Assert.Equal(new[] { "Title", "State", "History", "Assigned To" }, infos.Select(i => i.FieldDefinitionName));
            infos[2].HeightInLines = 5;
            infos[3].IsReadOnly = true;

            settingsObject(o => property(o, "FieldInfos").SetValue(o, infos));
            var reloaded = new TfsTestResultFieldInfoCollection(_module);
            reloaded.LoadFromXml((string)_project.DynamicSettings["Tfs-FieldInfos"]);

            // After the round trip the field definitions resolve against the server by name and
            // id. The heights, flags and default value are all kept, and Assigned To stays hidden.
            Assert.Equal(new[] { "Title", "State", "History", "Assigned To" }, reloaded.Select(i => i.FieldDefinition.Name));
            Assert.Equal(new[] { 1, 1, 5, 1 }, reloaded.Select(i => i.HeightInLines));
            Assert.Equal(new[] { true, true, true, false }, reloaded.Select(i => i.IsVisible));
            Assert.Equal(new[] { false, false, false, true }, reloaded.Select(i => i.IsReadOnly));
            Assert.Equal("ann", reloaded[3].DefaultValue);

            // Field id 999 does not exist on the server: its definition reads null, yet saving
            // gives back exactly the XML that was loaded, so the setting is not lost.
            const string fieldGoneFromTheServer = "<configuration><item heightInLines=\"2\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"\" orderPosition=\"0\" fieldDefinition_ID=\"999\" fieldDefinition_Name=\"Gone\" /></configuration>";
            reloaded.LoadFromXml(fieldGoneFromTheServer);
            Assert.Null(reloaded[0].FieldDefinition);
            Assert.Equal(fieldGoneFromTheServer, reloaded.SaveToXml());
        }

        [Fact]
        public void NewWorkItemInfo_RoundTripsThroughItsXml()
        {
            var info = new TfsNewWorkItemInfo(_module);
            // A null setting gives an empty project name and no work item type, not an exception.
            info.LoadFromXml(null);
            Assert.Equal(string.Empty, info.ProjectName);
            Assert.Null(info.WorkItemType);

            info.Project = _connect.GetProject("Alpha");
            // Types are listed as Bug then Task, so index 1 is Task.
            info.WorkItemType = _connect.GetWorkItemTypes(info.Project)[1];
            var reloaded = new TfsNewWorkItemInfo(_module);
            reloaded.LoadFromXml(info.SaveToXml());

            Assert.Equal(1, reloaded.Project.ID);
            Assert.Equal("Alpha", reloaded.ProjectName);
            Assert.Equal("Task", reloaded.WorkItemType.Name);
        }

        #endregion

        #region Result item and work item

        [Fact]
        public void ResultItem_LinkedItem_LoadsItAndStoresTheChangedFields()
        {
            // Links the test case directly to item 1 ("Crash on start", New), on an Integer field
            // of a new "Links" style.
            TestCase testCase = linkedTestCase(1, entail: false, onParent: false);
            var item = new PlannedTestCaseResultItem(new PlannedTestCase(testCase));
            ITfsPlannedTestCaseResultItemCommunication communication = _connect.GetPlannedTestCaseResultItemCommunication();
            Control control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            communication.NotifyLoaded(item, control);

            Assert.True(control.Enabled);
            Assert.Equal("Crash on start", editor(control, "Title").Text);
            Assert.Equal("New", editor(control, "State").Text);

            editor(control, "Title").Text = "Crash on start (retested)";
            editor(control, "State").Text = "Done";
            // Storing writes the edited editor texts to the linked item on the server.
            communication.NotifyStored(item, control);

            ITfsWorkItem stored = _connect.GetWorkItemByID(1);
            Assert.Equal("Crash on start (retested)", stored.Title);
            Assert.Equal("Done", stored.State);
            // The link keeps its value, and only the helper's "Links" style exists, so storing a
            // linked item adds no style of its own.
            Assert.Equal(1, _project.AttributeManager.GetAttributeValue(testCase, "Tfs.WorkItemID"));
            Assert.Single(_project.AttributeManager.GetAllAttributeStyles());
        }

        [Fact]
        public void ResultItem_WithoutLink_CreatesTheConfiguredItemAndWritesItsIdBack()
        {
            var testCase = new TestCase(_project) { Name = "Save a report" };
            var item = new PlannedTestCaseResultItem(new PlannedTestCase(testCase));
            ITfsPlannedTestCaseResultItemCommunication communication = _connect.GetPlannedTestCaseResultItemCommunication();
            Control control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            communication.NotifyLoaded(item, control);
            // With no link, the editors start from the defaults in FieldInfosXml.
            Assert.Equal("Failed test", editor(control, "Title").Text);
            Assert.Equal("New", editor(control, "State").Text);

            // Storing creates the Bug that Tfs-NewWorkItemInfo names. Its id is one more than the
            // highest id on the server: 3 plus 1 gives 4.
            communication.NotifyStored(item, control);

            // The id is written back as text: the link is created on a String field of a new "TFS
            // imported" style.
            Assert.Equal("4", _project.AttributeManager.GetAttributeValue(testCase, "Tfs.WorkItemID"));
            ITfsWorkItem created = _connect.GetWorkItemByID(4);
            Assert.Equal("Bug", created.Type.Name);
            Assert.Equal("Failed test", created.Title);
            Assert.Equal("New", created.State);
            // The hidden Assigned To field still puts its default onto the new item.
            Assert.Equal("ann", created.GetFieldByName("Assigned To").Value);
            AttributeStyle style = _project.AttributeManager.GetAttributeStyleByName("TFS imported");
            AttributeStyleField field = _project.AttributeManager.GetAttributeStyleFields(style).Single();
            Assert.Equal(AttributeStyleFieldType.String, field.FieldType);
            Assert.Equal("TFS imported (Text)", field.Name);
            Attribute link = testCase.GetAttribute("Tfs.WorkItemID", field);
            Assert.False(link.Entail);
            Assert.Equal("TFS imported", link.UICategoryName);

            // Stored again, the item is the linked one: no second item.
            communication.NotifyStored(item, control);
            // The second store finds the link written by the first one and updates item 4, so no
            // item 5 is made.
            Assert.Empty(_connect.GetWorkItemsByIDs(_connect.GetProject("Alpha"), new[] { 5 }));
        }

        [Fact]
        public void ResultItem_NumberAndEmptyDateFields_LoadAndStoreAsTheyAre()
        {
            // Only two fields are configured here: a number and a date. Item 1 holds 1.5 in
            // Remaining Work and has no Due Date.
            _project.DynamicSettings["Tfs-FieldInfos"] = "<configuration>" +
                "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"\" orderPosition=\"0\" fieldDefinition_ID=\"10003\" fieldDefinition_Name=\"Remaining Work\" />" +
                "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"\" orderPosition=\"1\" fieldDefinition_ID=\"10004\" fieldDefinition_Name=\"Due Date\" />" +
                "</configuration>";
            TestCase testCase = linkedTestCase(1, entail: false, onParent: false);
            var item = new PlannedTestCaseResultItem(new PlannedTestCase(testCase));
            ITfsPlannedTestCaseResultItemCommunication communication = _connect.GetPlannedTestCaseResultItemCommunication();
            Control control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            communication.NotifyLoaded(item, control);

            Assert.Equal("1.5", editor(control, "Remaining Work").Text);
            // An empty date leaves the DateTimePicker unchecked. Storing it writes null back, not
            // the picker's shown date, and 1.5 stays a double.
            Assert.False(((DateTimePicker)editor(control, "Due Date")).Checked);

            communication.NotifyStored(item, control);

            ITfsWorkItem stored = _connect.GetWorkItemByID(1);
            Assert.Equal(1.5, stored.GetFieldByName("Remaining Work").Value);
            Assert.Null(stored.GetFieldByName("Due Date").Value);
        }

        [Fact]
        public void ResultItem_FollowsAnEntailedLinkOfItsParent()
        {
            // The link (entailed) sits on the parent only, and the child follows it to item 2,
            // "Slow search".
            TestCase testCase = linkedTestCase(2, entail: true, onParent: true);
            var item = new PlannedTestCaseResultItem(new PlannedTestCase(testCase));
            ITfsPlannedTestCaseResultItemCommunication communication = _connect.GetPlannedTestCaseResultItemCommunication();
            Control control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            communication.NotifyLoaded(item, control);

            Assert.Equal("Slow search", editor(control, "Title").Text);
        }

        [Fact]
        public void ResultItem_StoresNothingWhenUncheckedOrWhenCreationIsNotAllowed()
        {
            ITfsPlannedTestCaseResultItemCommunication communication = _connect.GetPlannedTestCaseResultItemCommunication();

            var notChecked = new TestCase(_project);
            var item = new PlannedTestCaseResultItem(new PlannedTestCase(notChecked));
            Control control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            communication.NotifyLoaded(item, control);
            // The control has exactly one CheckBox; unchecking it makes NotifyStored skip this
            // test case.
            allControls(control).OfType<CheckBox>().Single().Checked = false;
            communication.NotifyStored(item, control);
            Assert.Null(_project.AttributeManager.GetAttributeValue(notChecked, "Tfs.WorkItemID"));

            // With creation turned off, an unlinked test case gets a disabled control and nothing
            // is created.
            _project.DynamicSettings["Tfs-CanAddNewItemsThroughTestWizard"] = false;
            var notAllowed = new TestCase(_project);
            item = new PlannedTestCaseResultItem(new PlannedTestCase(notAllowed));
            control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            communication.NotifyLoaded(item, control);
            Assert.False(control.Enabled);
            communication.NotifyStored(item, control);
            Assert.Null(_project.AttributeManager.GetAttributeValue(notAllowed, "Tfs.WorkItemID"));

            // Neither case made item 4, the id a new item would take.
            Assert.Empty(_connect.GetWorkItemsByIDs(_connect.GetProject("Alpha"), new[] { 4 }));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// A test case whose link (an own or a parent's attribute on a number field) points at the
        /// work item.
        /// </summary>
        private TestCase linkedTestCase(int workItemId, bool entail, bool onParent)
        {
            // Each call makes its own "Links" style with one Integer field to hold the link.
            AttributeStyle style = _project.AttributeManager.CreateNewAttributeStyle();
            style.Name = "Links";
            style.Store();
            AttributeStyleField field = _project.AttributeManager.CreateNewAttributeStyleField();
            field.AttributeStyle = style;
            field.FieldType = AttributeStyleFieldType.Integer;
            field.Store();

            var testCase = new TestCase(_project) { Name = "Linked" };
            IAttributeAware owner = testCase;
            if (onParent)
            {
                var parent = new TestCase(_project) { Name = "Parent" };
                testCase.AttributeParent = parent;
                owner = parent;
            }
            // Stores the link on the parent when onParent is true, else on the test case itself.
            Attribute link = owner.GetAttribute("Tfs.WorkItemID", field);
            link.Value = workItemId;
            link.Entail = entail;
            link.Store();
            return testCase;
        }

        /// <summary>
        /// Runs the action on the object the configuration dialog's property grid edits.
        /// </summary>
        private object settingsObject(Func<object, object> action)
        {
            // The dialog is shown without a modal loop, so its property grid holds the settings
            // object while the action runs. Closing the dialog returns the action's result.
            using (var dialog = new TfsConnectConfigurationForm())
            {
                dialog.Initialize(_module, _project);
                dialog.Show();
                object result = action(grid(dialog).SelectedObject);
                dialog.Close();
                return result;
            }
        }

        private void settingsObject(Action<object> action)
        {
            // Wraps a call that gives no result for the overload above.
            settingsObject(o =>
            {
                action(o);
                return null;
            });
        }

        private static PropertyDescriptor property(object component, string name)
        {
            return TypeDescriptor.GetProperties(component)[name];
        }

        private static PropertyGrid grid(Control root)
        {
            // Single fails unless the control tree holds exactly one PropertyGrid.
            return allControls(root).OfType<PropertyGrid>().Single();
        }

        private static IEnumerable<Control> allControls(Control root)
        {
            // Walks the whole control tree depth-first, each control before its children.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(allControls(c)));
        }

        private static Control editor(Control root, string fieldName)
        {
            // Editors are found by the field info in their Tag, by field name. Exactly one must
            // match.
            return allControls(root).Single(c => c.Tag is TfsTestResultFieldInfo && ((TfsTestResultFieldInfo)c.Tag).FieldDefinitionName == fieldName);
        }

        private sealed class TestHost : IPlugInHost
        {
            private EventHandler _stateChanged;
            private Project _project;

            public void Raise(string state, Project project)
            {
                // The project is kept before the event fires, so a handler that asks for "Project"
                // through GetObjectByName gets the one just raised; ProjectClosed with null clears
                // it.
                _project = project;
                _stateChanged(this, new HostStateChangedEventArgs(state, project));
            }

            public void RegisterStateChangedEventHandler(EventHandler handler)
            {
                _stateChanged += handler;
            }

            public object GetObjectByName(string name)
            {
                // Only "Project" and "font" have answers; any other name gives null.
                return name == "Project" ? (object)_project : name == "font" ? SystemFonts.DefaultFont : null;
            }

            public object ExecuteMethod(string methodName, params object[] parameters)
            {
                // The plug-in may call only the placeholder expansion. Any other method name fails
                // the test.
                Assert.Equal("ExpandCommonTfsPlaceHolders", methodName);
                // Only "{Server}" is replaced; the rest of the root URL is returned as given.
                return ((string)parameters[0]).Replace("{Server}", "localhost:8080");
            }
        }

        #endregion
    }
}
