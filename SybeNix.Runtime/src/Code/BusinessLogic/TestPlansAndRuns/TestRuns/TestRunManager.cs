using System.Collections.Generic;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    /// <summary>
    /// The project's test runs (held by their test plans) and its test results.
    /// </summary>
    public class TestRunManager
    {
        private readonly Project _project;
        private readonly List<TestResult> _testResults = new List<TestResult>();

        public TestRunManager(Project project)
        {
            _project = project;
        }

        /// <summary>
        /// Null when no test run of the project has that ID.
        /// </summary>
        public TestRun GetTestRunByID(int id)
        {
            return _project.TestPlanManager.TestPlans.SelectMany(p => p.TestRuns).FirstOrDefault(r => r.ID == id);
        }

        /// <summary>
        /// The stored test results, in the order they were stored.
        /// </summary>
        public TestResult[] GetAllTestResults()
        {
            return _testResults.ToArray();
        }

        /// <summary>
        /// Null when no stored test result has that name.
        /// </summary>
        public TestResult GetTestResultByName(string name)
        {
            return _testResults.FirstOrDefault(r => r.Name == name);
        }

        internal void Register(TestResult testResult)
        {
            if (!_testResults.Contains(testResult))
                _testResults.Add(testResult);
        }
    }
}
