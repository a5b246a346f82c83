/*
 * Runs each built-in report the way the application does and checks its text dump. run builds a
 * fresh BuiltInReportCentral for the sample project and asks it for the report type, with the
 * element ID and element type as parameters. It then fills the report parameters by position,
 * creates the document and returns the text dump with line ends unified. The expected strings
 * check labels, table rows, parameter choices, and chart series with their values and colours, and
 * the numbers follow from the sample's test results.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using ReportsHost;
using SybeNix.BuiltInReportsLibrary;
using SybeNix.BuiltInReportsLibrary.Reports.TestCase.Test;
using SybeNix.BuiltInReportsLibrary.Reports.TestContainer.Compare;
using SybeNix.BuiltInReportsLibrary.Reports.TestPlan.Compare;
using SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard;
using SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.Evaluate;
using SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState;
using SybeNix.Runtime.Code.AppHost;
using Xunit;

namespace Enterprise.Tests.BuiltInReportsTests
{
    /// <summary>
    /// Each report as the application runs it: created through the report list for a tree element,
    /// parameter values chosen, document created; the stand-in's text dump shows the result.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a sample project of its
        /// own.
        /// </summary>
        private readonly SampleProject _sample = new SampleProject();

        private string run(Type reportType, int elementID, string elementType, params object[] parameterValues)
        {
            var central = new BuiltInReportCentral(new RuntimeAppBaseHost { CurrentProject = _sample.Project });
            XtraReport report = central.GetReportByUnique(reportType, _sample.Project, new Dictionary<string, string>
            {
                { "ElementID", elementID.ToString() },
                { "ElementType", elementType }
            });
            // Values go to the parameters by index, so callers pass them in the report's parameter
            // order; parameters beyond the given values are left as they are.
            for (int i = 0; i < parameterValues.Length; i++)
            {
                report.Parameters[i].Value = parameterValues[i];
            }
            report.CreateDocument();
            // CRLF becomes LF so the expected strings can use \n.
            return report.CreateTextDump().Replace("\r\n", "\n");
        }

        [Fact]
        public void TestPlanCompare_ChartsTheRunsByDateAndTheChangeFromOlderToNewer()
        {
            var dump = run(typeof(TestPlan_Compare_Report), _sample.Plan.ID, "TestPlan", _sample.Run1.ID, _sample.Run2.ID);
            // The choice list shows Run 2 before Run 1, while the parameter holds Run 1's ID.
            Assert.Contains($"Parameter testlauf1 (Test run 1) = {_sample.Run1.ID}\n  choice {_sample.Run2.ID}: Run 2\n  choice {_sample.Run1.ID}: Run 1\n", dump);
            Assert.Contains("Label labelTestrun1: Run 1\n", dump);
            Assert.Contains("Label labelProject: Web shop\nLabel labelTestPlan: Regression\n", dump);
            // Percent shares per run: Run 1 splits evenly at 25 each, and Run 2 has 75 passed and
            // 25 failed.
            const string runs = "Chart xrChart1\n  Series Run 1\n    Passed = 25\n    Failed = 25\n    Blocked = 25\n    Not tested = 25\n"
                + "  Series Run 2\n    Passed = 75\n    Failed = 25\n    Blocked = 0\n    Not tested = 0\n";
            // Change from the older to the newer run per state: Passed 75 - 25 = 50, Failed 25 -
            // 25 = 0, Blocked 0 - 25 = -25, Not tested 0 - 25 = -25, each with its state colour.
            const string changes = "Chart xrChartCompare\n  Series Changes\n    Passed = 50 #008000\n    Failed = 0 #FF0000\n"
                + "    Blocked = -25 #FFA500\n    Not tested = -25 #808080\n";
            Assert.Contains(runs, dump);
            Assert.Contains(changes, dump);

            // Chosen the other way round: the header follows the choice, the charts the dates.
            dump = run(typeof(TestPlan_Compare_Report), _sample.Plan.ID, "TestPlan", _sample.Run2.ID, _sample.Run1.ID);
            Assert.Contains("Label labelTestrun1: Run 2\n", dump);
            Assert.Contains(runs, dump);
            Assert.Contains(changes, dump);

            // With one run only, each of its results counts in full as the change.
            dump = run(typeof(TestPlan_Compare_Report), _sample.Plan.ID, "TestPlan", _sample.Run2.ID);
            // With only Run 2 chosen, the changes equal its own shares: Passed 75, Failed 25.
            Assert.Contains("Chart xrChart1\n  Series Run 2\n    Passed = 75\n", dump);
            Assert.Contains("  Series Changes\n    Passed = 75 #008000\n    Failed = 25 #FF0000\nLabel", dump);
        }

        [Fact]
        public void TestRunStandard_ShowsDetailsCountsAndShares()
        {
            var dump = run(typeof(TestRun_Standard_Report), _sample.Run2.ID, "TestRun");
            // Run 2 has four test cases; 3 passed and 1 failed give the 75 and 25 percent shares
            // in the chart.
            Assert.Contains("Row Value1=Test plan:; Value2=Regression\nRow Value1=Created:; Value2=02/01/2026 00:00:00\nRow Value1=test cases; Value2=4\n", dump);
            Assert.Contains("Label labelTestRun: Run 2\n", dump);
            Assert.Contains("Row Value1=Passed; Value2=3\nRow Value1=Failed; Value2=1\nChart chartResults\n  Series Run 2\n    Passed = 75 #008000\n    Failed = 25 #FF0000\n", dump);
        }

        [Fact]
        public void TestUnitReviewState_NumbersTheUnitsAndCountsTheStates()
        {
            var dump = run(typeof(TestUnit_ReviewState_Report), _sample.RootUnit.ID, "TestUnit");
            // The root holds no test cases directly, its sub-units are numbered below it (Login
            // 1.1, Cart 1.2), and the wording is singular or plural by count.
            Assert.Contains("Row Title=All tests; Path=All tests; TestCaseCount=0 test case; HeadingNumber=1\n", dump);
            Assert.Contains("Row Title=Login; Path=All tests / Login; TestCaseCount=2 test cases; HeadingNumber=1.1\n"
                + $"  Row Id={_sample.TestCases[0].ID}; Title=Log in; ReviewState=Accepted; ReviewStateEnum=Accepted\n", dump);
            Assert.Contains("Row Title=Cart; Path=All tests / Cart; TestCaseCount=2 test cases; HeadingNumber=1.2\n", dump);
            // Review states over all four cases: 1 not reviewed, 1 in review, 2 accepted and 0
            // rejected.
            Assert.Contains("  Series All tests\n    NotReviewed = 1 #808080\n    InReview = 1 #FFA500\n    Accepted = 2 #008000\n    Rejected = 0 #FF0000\n", dump);

            // Run for a single test case, the report covers only that case: its title is also its
            // path, and it gets heading number 1.
            dump = run(typeof(TestUnit_ReviewState_Report), _sample.TestCases[3].ID, "TestCase");
            Assert.Contains("Row Title=Pay; Path=Pay; TestCaseCount=1 test case; HeadingNumber=1\n", dump);
            Assert.Contains("  Series Pay\n    NotReviewed = 1 #808080\n    InReview = 0 #FFA500\n", dump);
        }

        [Fact]
        public void TestUnitEvaluate_GivesEachSubUnitItsSeries()
        {
            // Each sub-unit gets its own series, and the counts of Login (0, 1, 1, 0) and Cart (1,
            // 0, 1) add up to the root totals of the review state report.
            var dump = run(typeof(TestUnit_Evaluate_Report), _sample.RootUnit.ID, "TestUnit");
            Assert.Contains("Row Title=All tests; Path=All tests; TestCaseCount=0\nRow Title=Login; Path=All tests / Login; TestCaseCount=2\n", dump);
            Assert.Contains("  Series Login\n    NotReviewed = 0 #808080\n    InReview = 1 #FFA500\n    Accepted = 1 #008000\n    Rejected = 0 #FF0000\n"
                + "  Series Cart\n    NotReviewed = 1 #808080\n    InReview = 0 #FFA500\n    Accepted = 1 #008000\n", dump);
        }

        [Fact]
        public void TestCaseTest_ListsTheRunsByDateWithTheResults()
        {
            var dump = run(typeof(TestCase_Test_Report), _sample.TestCases[3].ID, "TestCase");
            // Pay's result in each run, ordered by date: not tested in Run 1, failed in Smoke 1,
            // passed in Run 2; the chart counts one of each except Blocked.
            Assert.Contains("Row Value1=Run 1; Value2=Not tested\nRow Value1=Smoke 1; Value2=Failed\nRow Value1=Run 2; Value2=Passed\n", dump);
            Assert.Contains("  Series Pay\n    Passed = 1 #008000\n    Failed = 1 #FF0000\n    Blocked = 0 #FFA500\n    Not tested = 1 #808080\n", dump);
        }

        [Fact]
        public void TestContainerCompare_ChartsTheChosenPlansOverAllTheirRuns()
        {
            // Smoke is chosen first and Regression second, and the labels follow that choice.
            var dump = run(typeof(TestContainer_Compare_Report), _sample.Container.ID, "TestContainer", _sample.SmokePlan.ID, _sample.Plan.ID);
            Assert.Contains($"Parameter testplan2 (Test plan 2) = {_sample.Plan.ID}\n  choice {_sample.Plan.ID}: Regression\n  choice {_sample.SmokePlan.ID}: Smoke\n", dump);
            Assert.Contains("Label labelTestContainer: Release 1\nLabel labelTestPlan1: Smoke\nLabel labelTestPlan2: Regression\n", dump);
            // Regression's shares average its two runs: Passed (25 + 75) / 2 = 50, Failed 25,
            // Blocked 25 / 2 = 12.5 and Not tested 12.5, while Smoke shows 75 and 25.
            Assert.Contains("  Series Smoke\n    Passed = 75 #008000\n    Failed = 25 #FF0000\n    Blocked = 0 #FFA500\n    Not tested = 0 #808080\n"
                + "  Series Regression\n    Passed = 50 #008000\n    Failed = 25 #FF0000\n    Blocked = 12.5 #FFA500\n    Not tested = 12.5 #808080\n", dump);
        }
    }
}
