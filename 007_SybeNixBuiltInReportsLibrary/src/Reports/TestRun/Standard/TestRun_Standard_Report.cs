/*
 * Builds the standard report of one test run. The constructor puts the project and run labels in
 * the header and nests a chart band inside the detail report band tableBand. BeforeReportPrint
 * finds the run by ReportParameters.ElementID and has FillDashboard compute its figures. From them
 * it fills three outputs: three caption/value rows for the report, a table row per distinct result
 * with its count, and a chart point per result with its percent, drawn in that result's colour.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using DevExpress.XtraReports.UI;
    using SybeNix.BuiltInReportsLibrary.Helper;
    using SybeNix.BuiltInReportsLibrary.Reports.Base;
    using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

    /// <summary>
    /// The standard report of one test run: its details, the count of each result as a table and
    /// the share of each result as a chart in the results' colours.
    /// </summary>
    public class TestRun_Standard_Report : ReportBase
    {
        private readonly XRLabel labelProject;
        private readonly XRLabel labelTestRun;
        private readonly DetailReportBand tableBand = new DetailReportBand { Name = "TableBand" };
        private readonly XRChart chartResults;

        public TestRun_Standard_Report()
        {
            var header = new ReportHeaderBand { Name = "ReportHeader" };
            labelProject = AddCaptionedLabel(header, "labelProject", ReportResources.Project);
            labelTestRun = AddCaptionedLabel(header, "labelTestRun", ReportResources.TestRun);
            var chartBand = new DetailBand { Name = "ChartBand" };
            chartResults = AddChart(chartBand, "chartResults");
            tableBand.Bands.Add(chartBand);
            Bands.AddRange(new Band[] { header, new DetailBand { Name = "Detail" }, tableBand });
        }

        protected override void BeforeReportPrint()
        {
            base.BeforeReportPrint();
            TestRun testRun = ReportProject.TestRunManager.GetTestRunByID(ReportParameters.ElementID);
            var info = FillDashboard(ReportProject, testRun);
            // Materialized once because both the table rows and the chart points are built from
            // it; each row is read through its "Result", "Count" and "Percent" columns.
            var distinct = info.Grid.DistinctTestResultsTable.AsEnumerable().ToList();
            labelProject.Text = ReportProject.Name;
            labelTestRun.Text = testRun.Name;
            DataSource = new List<TestRun_Standard_ReportDataModel>
            {
                new TestRun_Standard_ReportDataModel { Value1 = ReportResources.TestPlan, Value2 = testRun.TestPlan.Name },
                new TestRun_Standard_ReportDataModel { Value1 = ReportResources.DateCreated, Value2 = testRun.DateCreated },
                new TestRun_Standard_ReportDataModel { Value1 = ReportResources.TestCases, Value2 = info.Grid.CumulatedTable.Rows.Count }
            };
            tableBand.DataSource = distinct
                .Select(a => new TestRun_Standard_ReportDataModel_Table { Value1 = (string)a["Result"], Value2 = a["Count"] })
                .ToList();
            var chartRows = distinct
                .Select(a => new TestRun_Standard_ReportDataModel_Chart { Value1 = (string)a["Result"], Value2 = a["Percent"] })
                .ToList();
            // Cleared first so that printing the report again does not add a second series next to
            // the old one.
            chartResults.Series.Clear();
            AddColoredSeries(chartResults, testRun.Name, chartRows.Select(a => Tuple.Create(a.Value1, Convert.ToDouble(a.Value2),
                ReportProject.TestRunManager.GetTestResultByName(a.Value1).ChartColorInfo.NormalizedColor)));
        }
    }
}
