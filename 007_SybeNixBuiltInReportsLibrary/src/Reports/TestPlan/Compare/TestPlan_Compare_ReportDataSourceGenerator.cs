/*
 * Adds the test plan compare report to the central report list, offered on "TestPlan" tree
 * elements and shown. Its data-source step hands the project and parameters to the report.
 */
using System.Collections.Generic;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare
{
    /// <summary>
    /// Registers the report that compares two runs of a test plan.
    /// </summary>
    public static class TestPlan_Compare_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestPlan_Compare_Report,
                ReportType = typeof(TestPlan_Compare_Report),

                GenerateAndAssignDataSource = (ReportBase report, Project project, IDictionary<string, string> parameters) =>
                {
                    // This is the only place that sets ReportProject and ReportParameters, which
                    // the report reads when it prints.
                    report.NotifyGenerateAndAssignDataSource(project, parameters);
                },

                ForTreeElementType = "TestPlan",
                IsVisible = true
            });
        }
    }
}
