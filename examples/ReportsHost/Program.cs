using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using SybeNix.BuiltInReportsLibrary;
using SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare;
using SybeNix.Runtime.Code.AppHost;

namespace ReportsHost
{
    /// <summary>
    /// Does the application's part for the built-in reports: opens a project, creates the report
    /// list, shows the reports per tree element type, then runs the report named on the command line
    /// (default: the test plan compare report) for the project's element of its tree element type,
    /// the compare reports with both runs or plans chosen, and prints the result.
    /// Usage: ReportsHost.exe [REPORT-NAME]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var sample = new SampleProject();
            var host = new RuntimeAppBaseHost { CurrentProject = sample.Project };
            var central = new BuiltInReportCentral(host);

            var treeElementTypes = new[] { "TestContainer", "TestPlan", "TestRun", "TestUnitRoot", "TestUnit", "TestCase" };
            foreach (var treeElementType in treeElementTypes)
            {
                Console.WriteLine(treeElementType + ": " + string.Join(", ", central.GetAllReportsFor(treeElementType).Select(a => a.Name)));
            }
            Console.WriteLine();

            var offered = treeElementTypes.SelectMany(central.GetAllReportsFor).ToList();
            var info = offered.FirstOrDefault(a => args.Length > 0 ? a.Name == args[0] : a.ReportType == typeof(TestPlan_Compare_Report));
            if (info == null)
            {
                Console.Error.WriteLine("Unknown report \"" + args[0] + "\"; offered: " + string.Join(", ", offered.Select(a => a.Name).Distinct()));
                return 2;
            }
            // The project's element of each tree element type, and the runs and plans the compare reports compare.
            var elementIDs = new Dictionary<string, int>
            {
                { "TestContainer", sample.Container.ID }, { "TestPlan", sample.Plan.ID }, { "TestRun", sample.Run2.ID },
                { "TestUnitRoot", sample.RootUnit.ID }, { "TestUnit", sample.RootUnit.ID }, { "TestCase", sample.TestCases[3].ID }
            };
            var choices = new Dictionary<string, int>
            {
                { "testlauf1", sample.Run1.ID }, { "testlauf2", sample.Run2.ID }, { "testplan1", sample.SmokePlan.ID }, { "testplan2", sample.Plan.ID }
            };
            XtraReport report = central.GetReportByUnique(info.ReportType, sample.Project, new Dictionary<string, string>
            {
                { "ElementID", elementIDs[info.ForTreeElementType].ToString() },
                { "ElementType", info.ForTreeElementType }
            });
            foreach (var parameter in report.Parameters)
            {
                parameter.Value = choices[parameter.Name];
            }
            report.CreateDocument();
            Console.Write(report.CreateTextDump());
            return 0;
        }
    }
}
