using System.Collections.Specialized;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// The kinds of file the browser asks the download manager for (the request's "downloadRequestType").
	/// </summary>
	public enum DownloadRequestType {
		DownloadCurrentDocument,
		DownloadMergedDocument,
		PrintCurrentDocument
	}
	/// <summary>
	/// Downloads the document as mail merge output, under the current document's name. The document server
	/// stand-in merges no fields: the document is written as it is (as SaveMergedDocumentCommand saves it).
	/// </summary>
	public class DownloadMergedDocumentCommand : DownloadCurrentDocumentCommand {
		public DownloadMergedDocumentCommand(RichEditWorkSession workSession, NameValueCollection parameters) : base(workSession, parameters) { }
	}
}
