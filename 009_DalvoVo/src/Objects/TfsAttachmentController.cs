/*
 * Downloads an attachment's contents over HTTP with credentials from the server controller's
 * credentials provider, and returns the whole file as a byte array.
 */
using System;
using System.Net;

namespace DalvoVo {
	public class TfsAttachmentController {
		private readonly ServerController _serverController;

		public TfsAttachmentController(ServerController serverController) {
			if(serverController == null) {
				throw new ArgumentNullException("serverController");
			}

			_serverController = serverController;
		}

		public byte[] DownloadAttachment(TfsAttachment attachment) {
			using(WebClient webClient = new WebClient()) {
				// Asks the provider for credentials for this attachment's URI, passing the process
				// default credentials as the second argument; a null attachment throws here.
				webClient.Credentials = _serverController.CredentialsProvider.GetCredentials(
																							attachment.Uri,
																							CredentialCache.DefaultCredentials);

				return webClient.DownloadData(attachment.Uri);
			}
		}
	}
}
