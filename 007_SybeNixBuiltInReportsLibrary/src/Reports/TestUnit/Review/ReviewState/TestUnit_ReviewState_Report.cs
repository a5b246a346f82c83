/*
 * Reports the review state of a test case, or of a test unit and everything below it.
 * BeforeReportPrint branches on ReportParameters.ElementType: "TestCase" gives a single section
 * for that case, and any other value is read as a test unit whose sections addUnit collects depth
 * first with heading numbers. Each section lists only its own direct test cases and the count of
 * every state, while the chart has one series over all cases under the element.
 */
namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState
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
    /// The review state of the test cases below a test unit, or of one test case: one section per
    /// test unit, numbered like headings, with its test cases and the count of each state, and a
    /// chart of the states over all of them.
    /// </summary>
    public class TestUnit_ReviewState_Report : ReportBase
    {
        private readonly XRLabel labelProject;
        private readonly XRLabel labelElement;
        private readonly XRChart chartStates;

        public TestUnit_ReviewState_Report()
        {
            var header = new ReportHeaderBand { Name = "ReportHeader" };
            labelProject = AddCaptionedLabel(header, "labelProject", ReportResources.Project);
            // No caption, since the label holds either a test case name or a test unit name
            // depending on the element type; its text also names the chart series.
            labelElement = AddLabel(header, "labelElement", null);
            chartStates = AddChart(header, "chartStates");
            Bands.AddRange(new Band[] { header, new DetailBand { Name = "Detail" } });
        }

        protected override void BeforeReportPrint()
        {
            base.BeforeReportPrint();
            var units = new List<ReviewSubTestUnit>();
            List<TestCase> testCases;
            if (ReportParameters.ElementType == "TestCase")
            {
                TestCase testCase = ReportProject.TestUnitManager.GetTestCaseByID(ReportParameters.ElementID);
                testCases = new List<TestCase> { testCase };
                labelElement.Text = testCase.Name;
                // A lone test case gets one section numbered "1", with its name as both title and
                // path.
                units.Add(createUnit(testCase.Name, testCase.Name, testCases, "1"));
            }
            else
            {
                TestUnit testUnit = ReportProject.TestUnitManager.GetTestUnitByID(ReportParameters.ElementID);
                testCases = ReviewReportHelper.GetTestCasesDeep(testUnit);
                labelElement.Text = testUnit.Name;
                addUnit(units, testUnit, "1");
            }
            labelProject.Text = ReportProject.Name;
            DataSource = units;
            // Cleared so that printing again does not stack a second series.
            chartStates.Series.Clear();
            AddColoredSeries(chartStates, labelElement.Text, ReviewReportHelper.CountStates(testCases)
                .Select(a => Tuple.Create(a.Item1.ToString(), (double)a.Item2, ReviewReportHelper.GetColor(a.Item1))));
        }

        /// <summary>
        /// Adds the unit, then recurses into its sub units in list order, numbering the i-th child
        /// with the parent's number plus "." and i + 1: a root with children A and B, where A has
        /// child C, gives root 1, A 1.1, C 1.1.1, B 1.2, in that order.
        /// </summary>
        private static void addUnit(List<ReviewSubTestUnit> units, TestUnit testUnit, string headingNumber)
        {
            units.Add(createUnit(testUnit.Name, testUnit.GetVisualPath(), testUnit.TestCases, headingNumber));
            for (int i = 0; i < testUnit.TestUnits.Count; i++)
            {
                addUnit(units, testUnit.TestUnits[i], headingNumber + "." + (i + 1));
            }
        }

        /// <summary>
        /// Builds one section from the cases given: the case rows keep each state both as text and
        /// as the enum value, and the state counts carry each colour as an ARGB int.
        /// </summary>
        private static ReviewSubTestUnit createUnit(string title, string path, List<TestCase> testCases, string headingNumber)
        {
            return new ReviewSubTestUnit
            {
                Title = title,
                Path = path,
                HeadingNumber = headingNumber,
                SubTestUnitSubTestCases = testCases.Select(a => new ReviewSubTestUnitSubTestCase
                {
                    Id = a.ID,
                    Title = a.Name,
                    ReviewState = a.ReviewState.ToString(),
                    ReviewStateEnum = a.ReviewState
                }).ToList(),
                ReviewSubTestCaseStates = ReviewReportHelper.CountStates(testCases).Select(a => new ReviewSubTestCaseState
                {
                    Argument = a.Item1.ToString(),
                    Value = a.Item2,
                    Color = ReviewReportHelper.GetColor(a.Item1).ToArgb()
                }).ToList()
            };
        }
    }
}
