using System;

namespace DalvoVo
{
    /// <summary>
    /// Pairs a stored query with the server configuration it belongs to. Both are held unchanged,
    /// and this class runs nothing itself.
    /// </summary>
    public class StoredQueryController
    {
        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsStoredQuery _storedQuery;

        /// <summary>
        /// Initializes a new instance of the <see cref="StoredQueryController"/> class.
        /// </summary>
        /// <param name="serverConfiguration">The server configuration.</param>
        /// <param name="storedQuery">The stored query.</param>
        public StoredQueryController(ServerConfiguration serverConfiguration, TfsStoredQuery storedQuery)
        {
            #region Validity Checks

            // Both arguments are required. A null for either throws ArgumentNullException naming
            // it, so neither property ever returns null.
            if (serverConfiguration == null)
            {
                throw new ArgumentNullException("serverConfiguration");
            }

            if (storedQuery == null)
            {
                throw new ArgumentNullException("storedQuery");
            }

            #endregion

            _serverConfiguration = serverConfiguration;
            _storedQuery = storedQuery;
        }

        /// <summary>
        /// Gets the stored query.
        /// </summary>
        /// <value>
        /// The stored query.
        /// </value>
        public TfsStoredQuery StoredQuery
        {
            get { return _storedQuery; }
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
