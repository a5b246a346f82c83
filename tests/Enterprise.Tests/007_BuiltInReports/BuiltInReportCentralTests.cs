/*
 * Checks how BuiltInReportCentral lists reports per tree element type and how it creates them.
 * Each central is built from a RuntimeAppBaseHost whose current project is a SampleProject. The
 * review setting of that project decides whether review reports appear, plug-in modules that
 * implement IReportingConnect add their own entries through Init, and the enableBuiltInReports
 * application setting can hide every report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReportsHost;
using SybeNix.BuiltInReportsLibrary;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
using SybeNix.PlugInConnector.Specific.Reporting;
using SybeNix.Runtime.Code.AppHost;
using SybeNix.RuntimeBase.Code.Config;
using Xunit;

namespace Enterprise.Tests.BuiltInReportsTests
{
    public class BuiltInReportCentralTests
    {
        /// <summary>
        /// An empty report type that exists only in the plug-in, so that generating it can be told
        /// apart from generating a built-in report.
        /// </summary>
        private class PlugInReport : ReportBase
        {
        }

        /// <summary> A plug-in module that brings a report of its own and one for a built-in type. </summary>
        private class ReportPlugIn : IReportingConnect
        {
            /// <summary>
            /// Records the type of each report whose data source this plug-in's delegate generated.
            /// </summary>
            public readonly List<Type> Generated = new List<Type>();

            public void Init(IReportCentral central)
            {
                // One entry for a new type and one for a type that already has a built-in entry,
                // both listed under TestRun.
                foreach (var type in new[] { typeof(PlugInReport), typeof(TestRun_Standard_Report) })
                {
                    central.Add(new BuiltInReportInfo
                    {
                        Name = "Plug-in " + type.Name,
                        ReportType = type,
                        GenerateAndAssignDataSource = (report, project, parameters) => Generated.Add(report.GetType()),
                        ForTreeElementType = "TestRun",
                        IsVisible = true
                    });
                }
            }
        }

        private static string[] names(BuiltInReportCentral central, string treeElementType)
        {
            // Names in the order GetAllReportsFor returns them, so the assertions check the order
            // as well.
            return central.GetAllReportsFor(treeElementType).Select(a => a.Name).ToArray();
        }

        [Fact]
        public void ReportsPerTreeElementType_FollowTheReviewSetting()
        {
            var sample = new SampleProject();
            var central = new BuiltInReportCentral(new RuntimeAppBaseHost { CurrentProject = sample.Project });
            Assert.Equal(new[] { "Review state", "Review evaluation" }, names(central, "TestUnit"));
            // The unit root, given in lower case, gets only the review state report.
            Assert.Equal(new[] { "Review state" }, names(central, "testunitroot"));
            Assert.Equal(new[] { "Test case: results in the test runs", "Review state" }, names(central, "TestCase"));
            Assert.Equal(new[] { "Test plan: compare two test runs" }, names(central, "TestPlan"));
            Assert.Equal(new[] { "Test container: compare two test plans" }, names(central, "TestContainer"));

            var noReview = new SampleProject();
            // With review off the review reports disappear: TestUnit has none left and TestCase
            // keeps only its results report.
            noReview.Project.Settings.ReviewSettings.EnableReview = false;
            central = new BuiltInReportCentral(new RuntimeAppBaseHost { CurrentProject = noReview.Project });
            Assert.Empty(names(central, "TestUnit"));
            Assert.Equal(new[] { "Test case: results in the test runs" }, names(central, "TestCase"));
        }

        [Fact]
        public void PlugInReports_ComeAfterTheBuiltInOnes_AndTheSwitchHidesAll()
        {
            var sample = new SampleProject();
            var host = new RuntimeAppBaseHost { CurrentProject = sample.Project };
            var plugIn = new ReportPlugIn();
            host.PlugInManager.AllPlugInModules.Add(plugIn);
            // A module that is not an IReportingConnect is in the list too, and the central must
            // pass over it.
            host.PlugInManager.AllPlugInModules.Add("not a reporting module");
            var central = new BuiltInReportCentral(host);
            var parameters = new Dictionary<string, string> { { "ElementID", sample.Run1.ID.ToString() } };

            // The plug-in entries follow the built-in one, in the order Init added them.
            Assert.Equal(new[] { "Test run: standard report", "Plug-in PlugInReport", "Plug-in TestRun_Standard_Report" }, names(central, "TestRun"));
            Assert.IsType<PlugInReport>(central.GetReportByUnique(typeof(PlugInReport), sample.Project, parameters));
            Assert.IsType<TestRun_Standard_Report>(central.GetReportByUnique(typeof(TestRun_Standard_Report), sample.Project, parameters));
            // The built-in entry of a type is found first, so the plug-in only generated its own report.
            Assert.Equal(new[] { typeof(PlugInReport) }, plugIn.Generated);
            // Add takes an object, and anything that is not report info ends in an
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => central.Add("no report info"));

            try
            {
                // The switch applies to a central that already exists: "false" hides all reports,
                // and a value that is not a boolean leaves all three visible.
                FlexibleConfigurationManager.AppSettings["enableBuiltInReports"] = "false";
                Assert.Empty(names(central, "TestRun"));
                FlexibleConfigurationManager.AppSettings["enableBuiltInReports"] = "unreadable";
                Assert.Equal(3, names(central, "TestRun").Length);
            }
            finally
            {
                // Removing the setting in finally keeps it from reaching other tests through the
                // static AppSettings.
                FlexibleConfigurationManager.AppSettings.Remove("enableBuiltInReports");
            }
        }
    }
}
