/*
 * Exposes a connected TeamFoundationServer through read-only properties that each forward straight
 * to the wrapped object. They give its name, the authenticated user's names and credentials,
 * culture, time zone, instance and session identifiers, and URI. Nothing is cached or changed
 * here, so every read reflects the wrapped server's values at that moment. HasAuthenticated passes
 * on the wrapped server's own flag.
 */
using System;
using DalvoVo.Base;
using System.Net;
using System.Globalization;
using Microsoft.TeamFoundation.Client;

namespace DalvoVo
{
    public class TfsTeamFoundationServer : BaseTfsObject
    {
        private readonly TeamFoundationServer _teamFoundationServer;

        public TfsTeamFoundationServer(TeamFoundationServer teamFoundationServer)
        {
            _teamFoundationServer = teamFoundationServer;
        }

        public string Name
        {
            get
            {
                return _teamFoundationServer.Name;
            }
        }

        public string AuthenticatedUserDisplayName
        {
            get
            {
                return _teamFoundationServer.AuthenticatedUserDisplayName;
            }
        }

        public string AuthenticatedUserName
        {
            get
            {
                return _teamFoundationServer.AuthenticatedUserName;
            }
        }

        public ICredentials Credentials
        {
            get
            {
                return _teamFoundationServer.Credentials;
            }
        }

        public CultureInfo Culture
        {
            get
            {
                return _teamFoundationServer.Culture;
            }
        }

        public bool HasAuthenticated
        {
            get
            {
                return _teamFoundationServer.HasAuthenticated;
            }
        }

        /// <summary>
        /// Exposed as InstanceID but read from the library's InstanceId; SessionID below makes the
        /// same casing change.
        /// </summary>
        public Guid InstanceID
        {
            get
            {
                return _teamFoundationServer.InstanceId;
            }
        }

        public Guid SessionID
        {
            get
            {
                return _teamFoundationServer.SessionId;
            }
        }

        /// <summary>
        /// This is System.TimeZone as the wrapped server returns it, not TimeZoneInfo.
        /// </summary>
        public TimeZone TimeZone
        {
            get
            {
                return _teamFoundationServer.TimeZone;
            }
        }

        public Uri Uri
        {
            get
            {
                return _teamFoundationServer.Uri;
            }
        }
    }
}
