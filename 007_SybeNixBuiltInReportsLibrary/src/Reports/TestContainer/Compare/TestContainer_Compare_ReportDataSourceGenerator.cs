/*
 * Adds the test container compare report to the central report list, offered on "TestContainer"
 * tree elements and shown. The report adds its two test plan parameters in this data-source step,
 * so the step has to run before the user is asked for their values.
 */
using System.Collections.Generic;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestContainer.Compare
{
    /// <summary>
    /// Registers the report that compares two test plans of a test container.
    /// </summary>
    public static class TestContainer_Compare_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestContainer_Compare_Report,
                ReportType = typeof(TestContainer_Compare_Report),

                GenerateAndAssignDataSource = (ReportBase report, Project project, IDictionary<string, string> parameters) =>
                {
                    // This call also builds the look-up lists of the container's test plans.
                    report.NotifyGenerateAndAssignDataSource(project, parameters);
                },

                ForTreeElementType = "TestContainer",
                IsVisible = true
            });
        }
    }
}
