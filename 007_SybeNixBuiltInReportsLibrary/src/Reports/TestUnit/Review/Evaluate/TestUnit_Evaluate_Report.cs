/*
 * Evaluates the review of one test unit part by part. The constructor puts the project and unit
 * labels and one chart in the header, so the chart prints once. BeforeReportPrint builds the
 * parts: first the unit with its direct test cases, then every direct sub unit with all test cases
 * below it. It turns the same parts into the report rows and into one chart series per part, whose
 * points are every review state with its count and colour.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using DevExpress.XtraReports.UI;
    using SybeNix.BuiltInReportsLibrary.Helper;
    using SybeNix.BuiltInReportsLibrary.Reports.Base;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

    /// <summary>
    /// Evaluates the review of a test unit part by part: the unit's own test cases, then each direct
    /// sub test unit with all test cases below it, each with a chart series of its review states.
    /// </summary>
    public class TestUnit_Evaluate_Report : ReportBase
    {
        private readonly XRLabel labelProject;
        private readonly XRLabel labelTestUnit;
        private readonly XRChart chartStates;

        public TestUnit_Evaluate_Report()
        {
            var header = new ReportHeaderBand { Name = "ReportHeader" };
            labelProject = AddCaptionedLabel(header, "labelProject", ReportResources.Project);
            labelTestUnit = AddCaptionedLabel(header, "labelTestUnit", ReportResources.TestUnit);
            chartStates = AddChart(header, "chartStates");
            Bands.AddRange(new Band[] { header, new DetailBand { Name = "Detail" } });
        }

        protected override void BeforeReportPrint()
        {
            base.BeforeReportPrint();
            TestUnit testUnit = ReportProject.TestUnitManager.GetTestUnitByID(ReportParameters.ElementID);
            labelProject.Text = ReportProject.Name;
            labelTestUnit.Text = testUnit.Name;
            // The unit's own part takes only its direct TestCases, since its sub units' cases are
            // counted in their own parts: for a unit with 2 cases and sub units A (3 cases plus a
            // child unit with 1) and B (none), the parts hold 2, 4 and 0 cases.
            var parts = new List<Tuple<TestUnit, List<TestCase>>> { Tuple.Create(testUnit, testUnit.TestCases) };
            parts.AddRange(testUnit.TestUnits.Select(a => Tuple.Create(a, ReviewReportHelper.GetTestCasesDeep(a))));
            DataSource = parts.Select(a => new SubTestUnit
            {
                Title = a.Item1.Name,
                Path = a.Item1.GetVisualPath(),
                SubTestUnitSubTestCases = a.Item2.Select(c => new SubTestUnitSubTestCase
                {
                    Id = c.ID,
                    Title = c.Name,
                    ReviewState = c.ReviewState.ToString(),
                    ReviewStateEnum = c.ReviewState
                }).ToList()
            }).ToList();
            // Deferred, so CountStates runs while the foreach below walks it; the colour is stored
            // as an ARGB int here and turned back into a Color there.
            var seriesList = parts.Select(a => new SubTestUnitSeries
            {
                Title = a.Item1.Name,
                Path = a.Item1.GetVisualPath(),
                SubTestUnitsBandDataitems = ReviewReportHelper.CountStates(a.Item2).Select(s => new SubTestUnitsBandDataitem
                {
                    Argument = s.Item1.ToString(),
                    Value = s.Item2,
                    Color = ReviewReportHelper.GetColor(s.Item1).ToArgb()
                }).ToList()
            });
            chartStates.Series.Clear();
            foreach (var series in seriesList)
            {
                AddColoredSeries(chartStates, series.Title, series.SubTestUnitsBandDataitems
                    .Select(a => Tuple.Create(a.Argument, (double)a.Value, Color.FromArgb(a.Color))));
            }
        }
    }
}
