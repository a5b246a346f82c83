using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.CumulatedGrids
{
    /// <summary>
    /// What a dashboard shows: the object (a test run or test plan) and the grid its planned test
    /// cases are cumulated in.
    /// </summary>
    public class DashboardFillInformation
    {
        public DashboardFillInformation(Project project)
        {
            Grid = new CumulatedGrid(project);
        }

        public object ObjectToDisplay { get; set; }

        public CumulatedGrid Grid { get; }
    }
}
