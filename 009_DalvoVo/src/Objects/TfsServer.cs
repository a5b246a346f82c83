/*
 * Holds a work item server object and disposes of it when this wrapper is disposed.
 */
using System;
using DalvoVo.Base;
using MSWorkItemServer = Microsoft.TeamFoundation.WorkItemTracking.Client.Server;

namespace DalvoVo
{
    public class TfsServer : BaseTfsObject, IDisposable
    {
        private MSWorkItemServer _server;

        public TfsServer(MSWorkItemServer server)
        {
            _server = server;
        }

        public void Dispose()
        {
            if (null != _server)
            {
                // The field is cleared before Dispose runs, so a second call to this Dispose finds
                // null and does nothing.
                MSWorkItemServer server = _server;
                _server = null;
                server.Dispose();
            }
        }
    }
}
