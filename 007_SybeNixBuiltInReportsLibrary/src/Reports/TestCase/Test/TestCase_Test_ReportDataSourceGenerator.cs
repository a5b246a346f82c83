/*
 * Adds the test case report's entry to the central report list, offered on "TestCase" tree
 * elements and shown.
 */
using System.Collections.Generic;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestCase.Test
{
    /// <summary>
    /// Registers the report that lists the results of a test case in the test runs.
    /// </summary>
    public static class TestCase_Test_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestCase_Test_Report,
                ReportType = typeof(TestCase_Test_Report),

                GenerateAndAssignDataSource = (ReportBase report, Project project, IDictionary<string, string> parameters) =>
                {
                    // The report only stores the project and parameters here; it reads them when
                    // it prints.
                    report.NotifyGenerateAndAssignDataSource(project, parameters);
                },

                ForTreeElementType = "TestCase",
                IsVisible = true
            });
        }
    }
}
