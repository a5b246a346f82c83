using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// The document model of the web editor's document server.
	/// </summary>
	public class ASPxDocumentModel : DocumentModel {
		public ASPxDocumentModel(DocumentFormatsDependencies documentFormatsDependencies)
			: base(documentFormatsDependencies) {
		}
	}
}
