/*
 * Fetches an attachment's raw bytes from the download URL in the attachment data, signing in with
 * the user name and password taken from the settings given at construction.
 */
using System.Net;
using BugTrackerApi.Common;
using BugTrackerApi.Web_References.MantisConnect;

namespace BugTrackerApi.Implementations.MantisBT {
    internal class MantisAttachmentController {
        private readonly MantisConnect _webService;
        private readonly BugTrackerApiSettings _settings;

        public MantisAttachmentController(MantisConnect webService, BugTrackerApiSettings settings) {
            _webService = webService;
            _settings = settings;
        }

        public byte[] DownloadAttachment(AttachmentData mantisAtt) {
            // The client is disposed whether the download returns or throws.
            using (WebClient client = new WebClient()) {
                // Credentials must be set before DownloadData, which sends them with its request.
                client.Credentials = new NetworkCredential(_settings.UserName, _settings.Password);
                return client.DownloadData(mantisAtt.download_url);
            }
        }
    }
}
