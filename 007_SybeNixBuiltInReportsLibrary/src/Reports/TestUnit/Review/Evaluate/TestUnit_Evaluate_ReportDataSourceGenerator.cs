/*
 * Describes the row and chart shapes for a test unit evaluation report and registers that report
 * in the central catalogue. Init adds one entry. Its data-source callback passes the project and
 * parameters straight to the report, so the generator builds no data itself.
 */
using System.Collections.Generic;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.BuiltInReportsLibrary.Reports.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate
{
    public class SubTestUnitSeries
    {
        public string Title { get; set; }
        public string Path { get; set; }
        public List<SubTestUnitsBandDataitem> SubTestUnitsBandDataitems { get; set; }
    }

    public class SubTestUnitsBandDataitem
    {
        public string Argument { get; set; }
        public int Value { get; set; }
        public int Color { get; set; }
    }

    public class SubTestUnit
    {
        public string Title { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Computed on each read from the case list, so SubTestUnitSubTestCases must be assigned
        /// first; reading this while the list is null throws a NullReferenceException.
        /// </summary>
        public int TestCaseCount { get { return SubTestUnitSubTestCases.Count; } }
        public List<SubTestUnitSubTestCase> SubTestUnitSubTestCases { get; set; }
    }

    public class SubTestUnitSubTestCase
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string ReviewState { get; set; }
        public ReviewItemState ReviewStateEnum { get; set; }
    }

    public static class TestUnit_Evaluate_ReportDataSourceGenerator
    {
        public static void Init(BuiltInReportCentral central)
        {
            // IsVisible copies the review setting once, when Init runs, so a later change to that
            // setting does not update this entry.
            central.All.Add(new BuiltInReportInfo
            {
                Name = ReportResources.TestUnit_Evaluate_Report,
                ReportType = typeof(TestUnit_Evaluate_Report),

                GenerateAndAssignDataSource = (ReportBase report, Project project, IDictionary<string, string> parameters) =>
                {
                    report.NotifyGenerateAndAssignDataSource(project, parameters);
                },

                ForTreeElementType = "TestUnit",
                IsVisible = central.Project.Settings.ReviewSettings.EnableReview
            });
        }
    }
}
