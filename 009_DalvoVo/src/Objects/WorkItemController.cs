/*
 * Pairs a ServerConfiguration with a TfsWorkItem and exposes both as read-only properties.
 */
using System;

namespace DalvoVo
{
    public class WorkItemController
    {
        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsWorkItem _workItem;

        /// <summary>
        /// Both arguments are required: a null one throws ArgumentNullException naming it, and this
        /// check runs before either field is set. The readonly fields then keep the pair fixed for
        /// this controller's lifetime.
        /// </summary>
        public WorkItemController(ServerConfiguration serverConfiguration, TfsWorkItem workItem)
        {
            if (null == serverConfiguration)
                throw new ArgumentNullException("serverConfiguration");

            if (null == workItem)
                throw new ArgumentNullException("workItem");

            _serverConfiguration = serverConfiguration;
            _workItem = workItem;
        }

        public TfsWorkItem WorkItem
        {
            get
            {
                return _workItem;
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
