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
    /// list, shows the reports per tree element type, then runs the test plan compare report with
    /// both runs of the plan chosen and prints the result.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var sample = new SampleProject();
            var host = new RuntimeAppBaseHost { CurrentProject = sample.Project };
            var central = new BuiltInReportCentral(host);

            foreach (var treeElementType in new[] { "TestContainer", "TestPlan", "TestRun", "TestUnitRoot", "TestUnit", "TestCase" })
            {
                Console.WriteLine(treeElementType + ": " + string.Join(", ", central.GetAllReportsFor(treeElementType).Select(a => a.Name)));
            }
            Console.WriteLine();

            XtraReport report = central.GetReportByUnique(typeof(TestPlan_Compare_Report), sample.Project, new Dictionary<string, string>
            {
                { "ElementID", sample.Plan.ID.ToString() },
                { "ElementType", "TestPlan" }
            });
            report.Parameters["testlauf1"].Value = sample.Run1.ID;
            report.Parameters["testlauf2"].Value = sample.Run2.ID;
            report.CreateDocument();
            Console.Write(report.CreateTextDump());
            return 0;
        }
    }
}
