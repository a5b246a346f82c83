/*
 * Builds the sample project for the reports host: each helper creates one object on Project, sets
 * its properties, calls Store and returns it. The constructor's order matters. The results and
 * test cases must exist before run() reads TestCases and the results, and Container is stored
 * before plan() attaches plans to it. ReportsHost's Program takes Plan, SmokePlan, Run1, Run2,
 * RootUnit and TestCases[3] from here as report elements and compare choices.
 */
using System;
using System.Drawing;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;
using SybeNix.Runtime.Code.Utils;

namespace ReportsHost
{
    /// <summary>
    /// The project the host opens: four test results (one the empty result), a test unit tree with
    /// four reviewed test cases, and a test container with two test plans; "Regression" has two runs.
    /// </summary>
    public class SampleProject
    {
        public Project Project { get; } = new Project { Name = "Web shop" };
        public TestUnit RootUnit { get; private set; }
        public TestUnit LoginUnit { get; private set; }
        public TestCase[] TestCases { get; private set; }
        public TestContainer Container { get; private set; }
        public TestPlan Plan { get; private set; }
        public TestPlan SmokePlan { get; private set; }
        public TestRun Run1 { get; private set; }
        public TestRun Run2 { get; private set; }

        public SampleProject()
        {
            // Review is switched on in the project's settings; the test cases below each carry a
            // review state.
            Project.Settings.ReviewSettings.EnableReview = true;
            var passed = result("Passed", Color.Green, false);
            var failed = result("Failed", Color.Red, false);
            var blocked = result("Blocked", Color.Orange, false);
            // The empty result is created but not kept; a null result passed to run() leaves a
            // test case not tested instead.
            result("Not tested", Color.Gray, true);

            RootUnit = unit("All tests", null);
            LoginUnit = unit("Login", RootUnit);
            var cartUnit = unit("Cart", RootUnit);
            // This array's order is the order in which run() matches results. In Run 2, for
            // example, the third entry, Add item, gets failed.
            TestCases = new[]
            {
                testCase(LoginUnit, "Log in", ReviewItemState.Accepted),
                testCase(LoginUnit, "Log out", ReviewItemState.InReview),
                testCase(cartUnit, "Add item", ReviewItemState.Accepted),
                testCase(cartUnit, "Pay", ReviewItemState.NotReviewed)
            };

            Container = new TestContainer(Project) { Name = "Release 1" };
            Container.Store();
            Plan = plan("Regression");
            SmokePlan = plan("Smoke");
            // Run 2 is the newer run, though its ID is lower.
            Run2 = run(Plan, "Run 2", new DateTime(2026, 2, 1), passed, passed, failed, passed);
            // Run 1 passes null for Pay, the fourth test case, so that one stays not tested.
            Run1 = run(Plan, "Run 1", new DateTime(2026, 1, 1), passed, failed, blocked, null);
            // The smoke run is stored but kept in no property.
            run(SmokePlan, "Smoke 1", new DateTime(2026, 1, 15), passed, passed, passed, failed);
        }

        private TestResult result(string name, Color color, bool isEmpty)
        {
            var testResult = new TestResult(Project) { Name = name, ChartColorInfo = new ChartColorInfo(color), IsEmpty = isEmpty };
            testResult.Store();
            return testResult;
        }

        private TestUnit unit(string name, TestUnit parent)
        {
            var testUnit = new TestUnit(Project, parent) { Name = name };
            testUnit.Store();
            return testUnit;
        }

        private TestCase testCase(TestUnit testUnit, string name, ReviewItemState reviewState)
        {
            var item = new TestCase(Project) { Name = name, ReviewState = reviewState };
            item.Store();
            // The test case is stored first, then added to its unit's TestCases list.
            testUnit.TestCases.Add(item);
            return item;
        }

        private TestPlan plan(string name)
        {
            var testPlan = new TestPlan(Project) { Name = name, TestContainer = Container };
            testPlan.Store();
            return testPlan;
        }

        /// <summary>
        /// A run planning the four test cases with the given results (null: not tested).
        /// </summary>
        private TestRun run(TestPlan testPlan, string name, DateTime dateCreated, params TestResult[] results)
        {
            var testRun = new TestRun(testPlan) { Name = name, DateCreated = dateCreated };
            // results needs one entry per test case: fewer throws IndexOutOfRangeException, and
            // extra entries are ignored. The run is stored only after all planned test cases are
            // added.
            for (int i = 0; i < TestCases.Length; i++)
            {
                testRun.PlannedTestCases.Add(new PlannedTestCase(TestCases[i]) { TestResult = results[i] });
            }
            testRun.Store();
            return testRun;
        }
    }
}
