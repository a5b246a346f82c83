/*
 * Pairs a ServerConfiguration with a TfsWorkItemType and exposes both as read-only properties.
 */
using System;

namespace DalvoVo
{
    public class WorkItemTypeController
    {
        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsWorkItemType _workItemType;

        /// <summary>
        /// A null argument throws ArgumentNullException naming that parameter, and the readonly
        /// fields never change after this.
        /// </summary>
        public WorkItemTypeController(ServerConfiguration serverConfiguration, TfsWorkItemType workItemType)
        {
            if (null == serverConfiguration)
                throw new ArgumentNullException("serverConfiguration");

            if (null == workItemType)
                throw new ArgumentNullException("workItemType");

            _serverConfiguration = serverConfiguration;
            _workItemType = workItemType;
        }

        /// <summary>
        /// Returns the TfsWorkItemType given to the constructor.
        /// </summary>
        public TfsWorkItemType WorkItem
        {
            get
            {
                return _workItemType;
            }
        }

        public ServerConfiguration ServerConfiguration
        {
            get
            {
                return _serverConfiguration;
            }
        }
    }
}
