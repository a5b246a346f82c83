/*
 * Builds a report about one test case. The constructor lays out its labels and chart in code, and
 * BeforeReportPrint, called from ReportBase.OnBeforePrint, looks the test case up by ElementID. It
 * then gathers one row for each planned entry of that case across the runs of all test plans,
 * ordered by each run's creation date, binds the rows as the data source, and charts how many rows
 * carry each result.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestCase.Test
{
    using System;
    using System.Linq;
    using DevExpress.XtraReports.UI;
    using SybeNix.BuiltInReportsLibrary.Helper;
    using SybeNix.BuiltInReportsLibrary.Reports.Base;
    using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

    /// <summary>
    /// How one test case was tested: one row per test run that plans it, with the run's result for
    /// it, and a chart of how often each result was given.
    /// </summary>
    public class TestCase_Test_Report : ReportBase
    {
        private readonly XRLabel labelProject;
        private readonly XRLabel labelTestCase;
        private readonly XRChart chartResults;

        public TestCase_Test_Report()
        {
            var header = new ReportHeaderBand { Name = "ReportHeader" };
            labelProject = AddCaptionedLabel(header, "labelProject", ReportResources.Project);
            labelTestCase = AddCaptionedLabel(header, "labelTestCase", ReportResources.TestCaseCaption);
            var footer = new PageFooterBand { Name = "Footer" };
            chartResults = AddChart(footer, "chartResults");
            Bands.AddRange(new Band[] { header, new DetailBand { Name = "Detail" }, footer });
        }

        protected override void BeforeReportPrint()
        {
            base.BeforeReportPrint();
            // ReportProject and ReportParameters are set only in
            // NotifyGenerateAndAssignDataSource, so that call has to run before printing.
            TestCase testCase = ReportProject.TestUnitManager.GetTestCaseByID(ReportParameters.ElementID);
            labelProject.Text = ReportProject.Name;
            labelTestCase.Text = testCase.Name;
            var rows = ReportProject.TestPlanManager.TestPlans
                .SelectMany(a => a.TestRuns)
                .OrderBy(a => a.DateCreated)
                .SelectMany(run => run.PlannedTestCases
                    .Where(a => a.TestCase == testCase)
                    .Select(a => new TestRun_Standard_ReportDataModel { Value1 = run.Name, Value2 = (a.TestResult ?? TestResult.GetEmpty(ReportProject)).Name }))
                .ToList();
            DataSource = rows;
            // Removes the series of an earlier print, so each print shows just one series.
            chartResults.Series.Clear();
            // Counts match by name, e.g. rows with "Passed", "Passed", "Failed" give bars of 2, 1
            // and 0 for any other result, and every result gets a point in the same order.
            AddColoredSeries(chartResults, testCase.Name, ReportProject.TestRunManager.GetAllTestResults()
                .Select(a => Tuple.Create(a.Name, (double)rows.Count(r => (string)r.Value2 == a.Name), a.ChartColorInfo.NormalizedColor)));
        }
    }
}
