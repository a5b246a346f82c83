/*
 * Acts as the host application for the work-item plug-in and exercises it from start to finish on
 * one thread. Main first resets the data file from the sample, then creates a Host and gives it to
 * both the plug-in assembly and the module before each one's Initialize. It then raises
 * ProjectLoaded, which stores the project in the Host for GetObjectByName and notifies the
 * handlers the plug-in registered. The module is then called as ITfsConnect for queries, the
 * configuration dialog (closed by a timer when asked) and the result-item flow. Finally
 * ProjectClosed clears the project. The editor helpers find field editors by the
 * TfsTestResultFieldInfo kept in each control's Tag.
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
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Code.PlugIn;

namespace TfsPlugInHost
{
    /// <summary>
    /// Plays the test-management application's part for the work-item server plug-in: creates the
    /// plug-in assembly and module, hands them a host, loads a project whose settings point at the
    /// server replacement's sample data (App.config), calls each ITfsConnect member, opens the
    /// configuration dialog, runs the test wizard's result-item flow and closes the project.
    /// Usage: TfsPlugInHost.exe [--close-dialog-after MILLISECONDS]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Four field settings, each with a display height, read-only and visible flags, a default
        /// value, an order position and a field definition id and name. History is three lines
        /// high, and "Assigned To" is hidden but still has a default.
        /// </summary>
        private const string FieldInfosXml =
            "<configuration>" +
            "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"Failed test\" orderPosition=\"0\" fieldDefinition_ID=\"1\" fieldDefinition_Name=\"Title\" />" +
            "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"Active\" orderPosition=\"1\" fieldDefinition_ID=\"2\" fieldDefinition_Name=\"State\" />" +
            "<item heightInLines=\"3\" isReadOnly=\"False\" isVisible=\"True\" defaultValue=\"\" orderPosition=\"2\" fieldDefinition_ID=\"54\" fieldDefinition_Name=\"History\" />" +
            "<item heightInLines=\"1\" isReadOnly=\"False\" isVisible=\"False\" defaultValue=\"ann\" orderPosition=\"3\" fieldDefinition_ID=\"24\" fieldDefinition_Name=\"Assigned To\" />" +
            "</configuration>";

        /// <summary>
        /// WinForms dialogs and controls need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // The delay is used only when the flag comes first with a value after it; int.Parse
            // throws on a non-numeric value. With 0 the dialog stays open until the user closes
            // it.
            int closeDialogAfter = args.Length > 1 && args[0] == "--close-dialog-after" ? int.Parse(args[1]) : 0;

            // The server replacement starts from the sample data on every run.
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The third argument allows overwriting, so changes stored by an earlier run are
            // replaced by the sample.
            File.Copy(Path.Combine(baseDirectory, "DalvoVoSample.xml"), Path.Combine(baseDirectory, "TfsPlugInHost.data.xml"), true);

            var host = new Host();
            var assembly = new PlugInAssembly { Host = host };
            // The host is set before Initialize in both places, so each object can reach the host
            // while initializing.
            assembly.Initialize();
            var module = new TfsConnectPlugInModule();
            var plugInModule = (IPlugInModule)module;
            plugInModule.Host = host;
            plugInModule.Initialize();
            // The same module object serves as both the plug-in module and the connection
            // interface.
            var connect = (ITfsConnect)module;

            Console.WriteLine("Plug-in: {0}, active: {1}, module: {2}, active: {3}", assembly.Name, assembly.IsActive, plugInModule.Name, plugInModule.IsActive);
            foreach (KeyValuePair<string, string> setting in assembly.RawConfigurationFileAppSettingDescriptions)
                Console.WriteLine("App setting {0}: {1}", setting.Key, setting.Value);
            Console.WriteLine("Enabled before a project is loaded: {0}", connect.IsEnabled);

            var project = new Project { Name = "Demo" };
            project.DynamicSettings["Tfs-IsActive"] = true;
            project.DynamicSettings["Tfs-IsTestWizardIntegrationEnabled"] = true;
            project.DynamicSettings["Tfs-RootUrl"] = "http://{Server}:8080/tfs";
            project.DynamicSettings["Tfs-UserName"] = Environment.UserName;
            project.DynamicSettings["Tfs-FieldInfos"] = FieldInfosXml;
            project.DynamicSettings["Tfs-NewWorkItemInfo"] = "<configuration projectID=\"1\" projectName=\"Alpha\" workItemTypeName=\"Bug\" />";
            // Stores the project in the host first, so a handler that asks for "Project" during
            // the notification gets this one.
            host.RaiseStateChanged("ProjectLoaded", project);

            Console.WriteLine();
            Console.WriteLine("IsEnabled: {0}", connect.IsEnabled);
            Console.WriteLine("IsTestWizardIntegrationEnabled: {0}", connect.IsTestWizardIntegrationEnabled);
            Console.WriteLine("IsConfigurable(project): {0}", connect.IsConfigurable(project));
            // Goes through every DiscreteTfsItem value; a null value prints as "(null)".
            foreach (DiscreteTfsItem key in Enum.GetValues(typeof(DiscreteTfsItem)))
                Console.WriteLine("GetDiscreteValue({0}): {1}", key, connect.GetDiscreteValue(key, project) ?? "(null)");
            Console.WriteLine("IsConfigured(project): {0}", connect.IsConfigured(project));
            Console.Write("GetUserFriendlyConfigurationSummary(project):{0}{1}", Environment.NewLine, connect.GetUserFriendlyConfigurationSummary(project));

            Console.WriteLine("GetProjects: {0}", string.Join(", ", connect.GetProjects().Select(p => p.ID + " " + p.Name)));
            ITfsProject alpha = connect.GetProject("alpha");
            Console.WriteLine("GetProject(\"alpha\"): {0} {1}", alpha.ID, alpha.Name);
            ITfsStoredQuery[] queries = connect.GetStoredQueries(alpha);
            Console.WriteLine("GetStoredQueries: {0}", string.Join(", ", queries.Select(q => q.Name)));
            Console.WriteLine("GetWorkItemTypes: {0}", string.Join(", ", connect.GetWorkItemTypes(alpha).Select(t => t.Name)));
            // Assumes the project has at least one stored query; an empty array throws
            // IndexOutOfRangeException here.
            print("GetWorkItemsByStoredQuery(\"" + queries[0].Name + "\")", connect.GetWorkItemsByStoredQuery(alpha, queries[0]));
            print("GetWorkItemsByIDs(Alpha, 1, 3)", connect.GetWorkItemsByIDs(alpha, new[] { 1, 3 }));
            print("GetWorkItemsByIDs(1, 4)", connect.GetWorkItemsByIDs(new[] { 1, 4 }));
            print("GetWorkItemByID(Alpha, 2)", connect.GetWorkItemByID(alpha, 2));
            print("GetWorkItemByID(4)", connect.GetWorkItemByID(4));
            print("GetWorkItemsByTitle(Alpha, \"crash\")", connect.GetWorkItemsByTitle(alpha, "crash"));
            print("GetWorkItemsByTitle(Alpha, \"crash\", \"Task\")", connect.GetWorkItemsByTitle(alpha, "crash", "Task"));

            Console.WriteLine();
            Console.WriteLine("Configure(project): opening the configuration dialog");
            // The timer starts before Configure, so its Tick, which runs on this thread's message
            // loop, can fire while the dialog is shown.
            if (closeDialogAfter > 0)
                closeDialogsAfter(closeDialogAfter);
            // Null is passed as the first argument, so no owner window is given.
            connect.Configure(null, project);

            Console.WriteLine();
            runResultItemFlow(connect, project);

            // Passing null clears the project the host returns for "Project".
            host.RaiseStateChanged("ProjectClosed", null);
            Console.WriteLine();
            Console.WriteLine("ProjectClosed: IsEnabled: {0}", connect.IsEnabled);
            return 0;
        }

        /// <summary>
        /// The test wizard's part: a test case linked to work item 1 and one without a link.
        /// </summary>
        private static void runResultItemFlow(ITfsConnect connect, Project project)
        {
            // The result-item part needs a project with the settings above already loaded through
            // the host.
            ITfsPlannedTestCaseResultItemCommunication communication = connect.GetPlannedTestCaseResultItemCommunication();

            // The application keeps the link in a number attribute; the plug-in writes new links
            // as text attributes and creates their style when no text field exists.
            AttributeStyle linkStyle = project.AttributeManager.CreateNewAttributeStyle();
            linkStyle.Name = "Links";
            linkStyle.Store();
            // The field has the Integer type, so the link value 1 set below is stored as a number.
            AttributeStyleField linkField = project.AttributeManager.CreateNewAttributeStyleField();
            linkField.AttributeStyle = linkStyle;
            linkField.FieldType = AttributeStyleFieldType.Integer;
            linkField.Name = "Work item";
            linkField.Store();

            var linked = new TestCase(project) { Name = "Start the app" };
            linked.Store();
            // The attribute is looked up by the "Tfs.WorkItemID" name together with the integer
            // field; setting the value to 1 links the test case to work item 1.
            SybeNix.Runtime.Code.BusinessLogic.Attributes.Attribute link = linked.GetAttribute("Tfs.WorkItemID", linkField);
            link.Value = 1;
            link.Store();

            var item = new PlannedTestCaseResultItem(new PlannedTestCase(linked));
            Control control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            // The order matters: the edit control is created, filled by NotifyLoaded, edited, and
            // only NotifyStored writes the edits back to the work item.
            communication.NotifyLoaded(item, control);
            Console.WriteLine("Result item of \"{0}\" (linked to work item 1), loaded:", linked.Name);
            printEditors(control);
            // editor uses First, so a field name with no matching editor throws
            // InvalidOperationException.
            editor(control, "Title").Text = "App crash on start (retested)";
            editor(control, "History").Text = "Retested: still crashes.";
            communication.NotifyStored(item, control);
            print("Stored, work item 1 now", connect.GetWorkItemByID(1));
            // The work item is fetched again to read the History value that was just stored.
            Console.WriteLine("  History: {0}", connect.GetWorkItemByID(1).GetFieldByName("History").Value);

            var unlinked = new TestCase(project) { Name = "Save a report" };
            unlinked.Store();
            item = new PlannedTestCaseResultItem(new PlannedTestCase(unlinked));
            control = communication.GetPlannedTestCaseResultItemTfsEditControl(item);
            communication.NotifyLoaded(item, control);
            Console.WriteLine("Result item of \"{0}\" (no link), loaded with the defaults:", unlinked.Name);
            printEditors(control);
            editor(control, "History").Text = "Failed in the test run.";
            communication.NotifyStored(item, control);
            // After the store, the unlinked test case has a Tfs.WorkItemID attribute holding the
            // new item's id. Convert.ToInt32 below accepts the boxed value whatever its numeric
            // type, and turns null into 0.
            object newID = project.AttributeManager.GetAttributeValue(unlinked, "Tfs.WorkItemID");
            Console.WriteLine("Stored: Tfs.WorkItemID of \"{0}\" is now {1}", unlinked.Name, newID);
            ITfsWorkItem created = connect.GetWorkItemByID(Convert.ToInt32(newID));
            print("New work item", created);
            Console.WriteLine("  Assigned To: {0}", created.GetFieldByName("Assigned To").Value);
            // Lists every attribute style and its fields, including any style the plug-in created
            // while storing the new link.
            foreach (AttributeStyle style in project.AttributeManager.GetAllAttributeStyles())
                foreach (AttributeStyleField field in project.AttributeManager.GetAttributeStyleFields(style))
                    Console.WriteLine("Attribute style \"{0}\", field \"{1}\" ({2})", style.Name, field.Name, field.FieldType);
        }

        /// <summary>
        /// Walks the tree depth-first and yields a matching control before its descendants. A
        /// matching control is still searched, so nested editors are found too.
        /// </summary>
        private static IEnumerable<Control> editors(Control root)
        {
            foreach (Control child in root.Controls)
            {
                if (child.Tag is TfsTestResultFieldInfo)
                    yield return child;
                foreach (Control inner in editors(child))
                    yield return inner;
            }
        }

        private static Control editor(Control root, string fieldName)
        {
            return editors(root).First(c => ((TfsTestResultFieldInfo)c.Tag).FieldDefinitionName == fieldName);
        }

        private static void printEditors(Control root)
        {
            foreach (Control c in editors(root))
                Console.WriteLine("  {0} ({1}): {2}", ((TfsTestResultFieldInfo)c.Tag).FieldDefinitionName, c.GetType().Name, c.Text);
        }

        /// <summary>
        /// Because of params, a single item typed as ITfsWorkItem is wrapped in a one-element
        /// array. A null item from GetWorkItemByID therefore prints as "(null)" instead of
        /// throwing.
        /// </summary>
        private static void print(string call, params ITfsWorkItem[] items)
        {
            Console.WriteLine("{0}:", call);
            foreach (ITfsWorkItem item in items)
                Console.WriteLine(item == null ? "  (null)" : string.Format("  #{0} {1} \"{2}\" ({3})", item.ID, item.Type.Name, item.Title, item.State));
        }

        /// <summary>
        /// Prints what the open dialogs show (the property grid's settings) and closes them.
        /// </summary>
        private static void closeDialogsAfter(int milliseconds)
        {
            // This is the WinForms Timer, so Tick runs on the UI thread that owns the dialogs.
            var timer = new Timer { Interval = milliseconds };
            timer.Tick += (sender, e) =>
            {
                // Stopping first makes the handler run only once.
                timer.Stop();
                // ToArray takes a copy, because closing a form removes it from
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Console.WriteLine("Dialog \"{0}\":", form.Text);
                    foreach (PropertyGrid grid in allControls(form).OfType<PropertyGrid>())
                        foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(grid.SelectedObject))
                            if (property.IsBrowsable)
                                Console.WriteLine("  [{0}] {1}: {2}", property.Category, property.DisplayName,
                                    property.Attributes.Contains(PasswordPropertyTextAttribute.Yes) ? "***" : property.Converter.ConvertToString(property.GetValue(grid.SelectedObject)));
                    form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Returns all descendants in pre-order, each control before its own children.
        /// </summary>
        private static IEnumerable<Control> allControls(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(allControls(c)));
        }

        /// <summary>
        /// The host object the plug-in talks to.
        /// </summary>
        private sealed class Host : IPlugInHost
        {
            /// <summary>
            /// The plug-in's handlers are combined into this one delegate; it is null until
            /// something registers.
            /// </summary>
            private EventHandler _stateChanged;
            private Project _project;

            public void RaiseStateChanged(string newState, Project project)
            {
                _project = project;
                // Without this check, raising before any handler is registered would throw
                // NullReferenceException.
                if (_stateChanged != null)
                    _stateChanged(this, new HostStateChangedEventArgs(newState, project));
            }

            public void RegisterStateChangedEventHandler(EventHandler handler)
            {
                _stateChanged += handler;
            }

            /// <summary>
            /// Answers only "Project", which is null before ProjectLoaded and after ProjectClosed,
            /// and "font"; any other name gets null.
            /// </summary>
            public object GetObjectByName(string name)
            {
                switch (name)
                {
                    case "Project":
                        return _project;
                    case "font":
                        return SystemFonts.DefaultFont;
                    default:
                        return null;
                }
            }

            public object ExecuteMethod(string methodName, params object[] parameters)
            {
                switch (methodName)
                {
                    case "ExpandCommonTfsPlaceHolders":
                        // The host's placeholder for the work-item server: this machine.
                        return ((string)parameters[0]).Replace("{Server}", "localhost");
                    // The command is printed as it is and nothing is returned to the plug-in.
                    case "ExecuteOnlineCommand":
                        Console.WriteLine("Online command: {0}", parameters[0]);
                        return null;
                    default:
                        // A method name the host does not know throws instead of returning null,
                        // unlike GetObjectByName.
                        throw new ArgumentOutOfRangeException("methodName", methodName, "Unknown host method.");
                }
            }
        }
    }
}
