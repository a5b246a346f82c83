using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.Utils;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults
{
    /// <summary>
    /// A result a test case can be given in a test run (e.g. passed, failed), with its chart colour.
    /// One result of a project is its empty result: what an untested test case counts as.
    /// </summary>
    public partial class TestResult : DBObjectBase
    {
        public TestResult(Project project)
            : base(project)
        {
        }

        public string Name { get; set; }

        public ChartColorInfo ChartColorInfo { get; set; }

        public bool IsEmpty { get; set; }

        /// <summary>
        /// The project's empty result, or null when it defines none.
        /// </summary>
        public static TestResult GetEmpty(Project project)
        {
            return project.TestRunManager.GetAllTestResults().FirstOrDefault(r => r.IsEmpty);
        }

        protected override void OnStore()
        {
            Project.TestRunManager.Register(this);
        }
    }
}
