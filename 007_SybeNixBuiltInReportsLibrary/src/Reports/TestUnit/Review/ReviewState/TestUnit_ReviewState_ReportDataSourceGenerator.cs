/*
 * Registers the review state report three times in the central catalogue, once for each tree
 * element type: test unit, test unit root and test case. The entries share the same name, report
 * type and callback. That callback hands the project and parameters to the report, which then
 * builds its own data. Each entry's visibility follows the project's review setting.
 */
using System.Collections.Generic;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState
{
    public static class TestUnit_ReviewState_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestUnit_ReviewState_Report,
                ReportType = typeof(TestUnit_ReviewState_Report),

                GenerateAndAssignDataSource = (ReportBase report, Project project, IDictionary<string, string> parameters) =>
                {
                    report.NotifyGenerateAndAssignDataSource(project, parameters);
                },

                ForTreeElementType = "TestUnit",
                IsVisible = central.Project.Settings.ReviewSettings.EnableReview
            });

            // Differs from the entry above only in ForTreeElementType, which here is the test unit
            // root.
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestUnit_ReviewState_Report,
                ReportType = typeof(TestUnit_ReviewState_Report),

                GenerateAndAssignDataSource = (ReportBase report, Project project, IDictionary<string, string> parameters) =>
                {
                    report.NotifyGenerateAndAssignDataSource(project, parameters);
                },

                ForTreeElementType = "TestUnitRoot",
                IsVisible = central.Project.Settings.ReviewSettings.EnableReview
            });

            // The third entry covers test case elements. As in the other two, IsVisible copies the
            // review setting at Init time, so all three entries stay hidden if review was off
            // then.
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestUnit_ReviewState_Report,
                ReportType = typeof(TestUnit_ReviewState_Report),

                GenerateAndAssignDataSource = (ReportBase report, Project project, IDictionary<string, string> parameters) =>
                {
                    report.NotifyGenerateAndAssignDataSource(project, parameters);
                },

                ForTreeElementType = "TestCase",
                IsVisible = central.Project.Settings.ReviewSettings.EnableReview
            });
        }
    }
}
