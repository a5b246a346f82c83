/*
 * Pairs a server configuration with one stored query. The constructor rejects null for either, so
 * both read-only properties always return the objects passed in. Nothing here contacts the server.
 */
using System;

namespace DalvoVo {
	public class StoredQueryController {
		private readonly ServerConfiguration _serverConfiguration;
		private readonly TfsStoredQuery _storedQuery;

		public StoredQueryController(ServerConfiguration serverConfiguration, TfsStoredQuery storedQuery) {
			if(serverConfiguration == null) {
				throw new ArgumentNullException("serverConfiguration");
			}
			if(storedQuery == null) {
				throw new ArgumentNullException("storedQuery");
			}

			_serverConfiguration = serverConfiguration;
			_storedQuery = storedQuery;
		}

		public TfsStoredQuery StoredQuery {
			get { return _storedQuery; }
		}

		public ServerConfiguration ServerConfiguration {
			get { return _serverConfiguration; }
		}
	}
}
