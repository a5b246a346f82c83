// Stand-in for the vendor's office web document handler's file answer: a file sent to the browser, as an
// attachment (saved) or inline (opened), its content type from the file name's extension when asked to.
using System.IO;
using System.Web;

namespace DevExpress.Web.Office.Internal {
	public class ResponseFileInfo {
		public ResponseFileInfo(string fileName, byte[] content) {
			FileName = fileName;
			Content = content;
		}
		public string FileName { get; private set; }
		public byte[] Content { get; private set; }
		public bool AsAttachment { get; set; }
	}
	public class AttachmentDocumentHandlerResponse : DocumentHandlerResponse {
		public ResponseFileInfo ResponseFile { get; set; }
		public bool AutodetectContentType { get; set; }
		/// <summary>The file's content type: from its extension when autodetected, else ContentType.</summary>
		public string GetContentType() {
			if(AutodetectContentType && ResponseFile != null)
				return MimeMapping.GetMimeMapping(ResponseFile.FileName);
			return ContentType;
		}
		/// <summary>The Content-Disposition header: attachment or inline, with the file's name.</summary>
		public string GetContentDisposition() {
			return (ResponseFile.AsAttachment ? "attachment" : "inline") + "; filename=\"" + Path.GetFileName(ResponseFile.FileName) + "\"";
		}
	}
}
