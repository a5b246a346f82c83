using System;

namespace DalvoVo
{
    /// <summary>
    /// Pairs a work item type with the server configuration it belongs to. Both are held unchanged,
    /// and this class makes no server calls.
    /// </summary>
    public class WorkItemTypeController
    {
        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsWorkItemType _workItemType;

        public WorkItemTypeController(ServerConfiguration serverConfiguration, TfsWorkItemType workItemType)
        {
            #region Validity Checks

            // Both arguments are required. A null for either throws ArgumentNullException naming
            // it, so neither property ever returns null.
            if (serverConfiguration == null)
            {
                throw new ArgumentNullException("serverConfiguration");
            }

            if (workItemType == null)
            {
                throw new ArgumentNullException("workItemType");
            }

            #endregion

            _serverConfiguration = serverConfiguration;
            _workItemType = workItemType;
        }

        /// <summary>
        /// Gets the type of the work item.
        /// </summary>
        /// <value>
        /// The type of the work item.
        /// </value>
        public TfsWorkItemType WorkItem
        {
            get { return _workItemType; }
        }

        /// <summary>
        /// Gets the server configuration.
        /// </summary>
        /// <value>
        /// The configuration to the TFS server.
        /// </value>
        public ServerConfiguration ServerConfiguration
        {
            get { return _serverConfiguration; }
        }
    }
}
