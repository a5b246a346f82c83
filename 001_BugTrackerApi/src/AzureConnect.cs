using Microsoft.TeamFoundation.Client;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using System;
using System.IO.Compression;

namespace BugTrackerApi
{
    /// <summary>
    /// Static helpers for opening a work-item store on the team server; the only state is the address.
    /// </summary>
    public class AzureConnect
    {
        /// <summary>
        /// URL for the assure TFS Online instance, with no trailing slash (connectToTfs adds the
        /// separator itself); set it to use another server.
        /// </summary>
        public static string TFSUrl { get; set; } = "https://tfs.example";

        /// <summary>
        /// Connects to a TFS Project and returns a WorkItemStore that can be used for querying TFS items.
        /// </summary>
        /// <param name="project">Name of the project to connect to.</param>
        /// <returns>
        ///     A WorkItemStore that can be used to query items.  If a null or empty project name is passed in, null will be returned.
        /// </returns>
        public static WorkItemStore connectToTfs(String project)
        {
            // The address is built and the collection object created before the project name is
            // checked, so a null or empty name still yields a usable Uri (the base plus "/").
            String url = TFSUrl + "/" + project;
            TfsTeamProjectCollection tfs = new TfsTeamProjectCollection(new Uri(url));
            // A null or empty project name returns null rather than a store, so callers must check
            // the result before querying.
            if (project != null && project.Length > 0)
                return (WorkItemStore)tfs.GetService(typeof(WorkItemStore));
            else
                return null;
        }
    }
}
