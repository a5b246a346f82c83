using System.Windows.Forms;

namespace SybeNix.PlugInConnector.Specific.Tfs
{
    /// <summary>
    /// Lets the host's test wizard show and store the work item of a planned test case result item.
    /// </summary>
    public interface ITfsPlannedTestCaseResultItemCommunication
    {
        Control GetPlannedTestCaseResultItemTfsEditControl(object plannedTestCaseResultItem);

        void NotifyLoaded(object plannedTestCaseResult, Control plannedTestCaseResultItemUserControl);

        void NotifyTestResultChanged(object testResult, Control plannedTestCaseResultItemUserControl);

        void NotifyStored(object plannedTestCaseResultItem, Control plannedTestCaseResultItemUserControl);
    }
}
