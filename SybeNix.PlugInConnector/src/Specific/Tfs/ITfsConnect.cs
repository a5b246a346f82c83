/*
 * Declares the calls a host makes on a work-item plug-in: enabled checks, per-scope configuration
 * through a dialog owner, single settings read by DiscreteTfsItem key, and lookups of projects,
 * stored queries, work item types and work items.
 */
using System.Windows.Forms;

namespace SybeNix.PlugInConnector.Specific.Tfs
{
    /// <summary>
    /// What the host asks of a work-item server plug-in module. A scope element is a project, test
    /// plan or test container.
    /// </summary>
    public interface ITfsConnect
    {
        bool IsEnabled { get; }

        bool IsTestWizardIntegrationEnabled { get; }

        ITfsPlannedTestCaseResultItemCommunication GetPlannedTestCaseResultItemCommunication();

        bool IsConfigurable(object scopeElement);

        void Configure(IWin32Window owner, object scopeElement);

        /// <summary>
        /// Returns a plain object, so the caller must cast it to the type that fits the requested
        /// key.
        /// </summary>
        object GetDiscreteValue(DiscreteTfsItem key, object scopeElement);

        string GetUserFriendlyConfigurationSummary(object scopeElement);

        bool IsConfigured(object scopeElement);

        ITfsProject[] GetProjects();

        ITfsProject GetProject(string projectName);

        ITfsStoredQuery[] GetStoredQueries(ITfsProject project);

        ITfsWorkItemType[] GetWorkItemTypes(ITfsProject project);

        ITfsWorkItem[] GetWorkItemsByStoredQuery(ITfsProject project, ITfsStoredQuery storedQuery);

        /// <summary>
        /// The ID lookups come in pairs, one scoped to a project and one without it.
        /// </summary>
        ITfsWorkItem[] GetWorkItemsByIDs(ITfsProject project, int[] ids);

        ITfsWorkItem[] GetWorkItemsByIDs(int[] ids);

        ITfsWorkItem GetWorkItemByID(ITfsProject project, int id);

        ITfsWorkItem GetWorkItemByID(int id);

        ITfsWorkItem[] GetWorkItemsByTitle(ITfsProject project, string title);

        ITfsWorkItem[] GetWorkItemsByTitle(ITfsProject project, string title, string type);
    }
}
