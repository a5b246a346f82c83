using System;

namespace DalvoVo
{
    /// <summary>
    /// Pairs a work item with the server configuration it belongs to. Both are held unchanged, and
    /// this class makes no server calls.
    /// </summary>
    public class WorkItemController
    {
        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsWorkItem _workItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkItemController"/> class.
        /// </summary>
        /// <param name="serverConfiguration">The server configuration.</param>
        /// <param name="workItem">The work item.</param>
        public WorkItemController(ServerConfiguration serverConfiguration, TfsWorkItem workItem)
        {
            #region Validity Checks

            // Both arguments are required. A null for either throws ArgumentNullException naming
            // it, so neither property ever returns null.
            if (serverConfiguration == null)
            {
                throw new ArgumentNullException("serverConfiguration");
            }

            if (workItem == null)
            {
                throw new ArgumentNullException("workItem");
            }

            #endregion

            _serverConfiguration = serverConfiguration;
            _workItem = workItem;
        }

        /// <summary>
        /// Gets the work item.
        /// </summary>
        /// <value>
        /// The work item.
        /// </value>
        public TfsWorkItem WorkItem
        {
            get { return _workItem; }
        }

        /// <summary>
        /// Gets the server configuration.
        /// </summary>
        /// <value>
        /// The server.
        /// </value>
        public ServerConfiguration ServerConfiguration
        {
            get { return _serverConfiguration; }
        }
    }
}
