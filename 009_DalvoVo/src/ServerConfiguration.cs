using DalvoVo.Base;

namespace DalvoVo
{
    /// <summary>
    /// Plain settings with no validation. ServerController reads ServerUrl and UseImpersonation
    /// when it first connects. The credential properties are read again every time credentials are
    /// requested.
    /// </summary>
    public class ServerConfiguration
    {
        /// <summary>
        /// Gets or sets the Url of the server.
        /// </summary>
        /// <value>
        /// The Url of the server.
        /// </value>
        public string ServerUrl { get; set; }

        /// <summary>
        /// Determines if impersonation is used to access TFS services.
        /// </summary>
        /// <value>
        /// If impersonation is set to true, the calling user you be impersonated to make TFS calls. 
        /// This feature requires the calling user to have trust for delegation permissions for impersonation to work.
        /// </value>
        public bool UseImpersonation { get; set; }


        /// <summary>
        /// User Name
        /// </summary>
        /// <value>
        /// The user used to log into the TFS server with.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        /// <value>
        /// The password used to log into the TFS server with.
        /// </value>
        public string Password { get; set; }

        /// <summary>
        /// Domain name
        /// </summary>
        /// <value>
        /// The domain name used to log into the TFS server with.
        /// </value>
        public string DomainName { get; set; }
    }
}
