/*
 * Document server whose base gets formats dependencies at construction and whose inner servers are
 * ASPxInnerRichEditDocumentServer instances with this server as owner.
 */
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class ASPxInternalRichEditDocumentServer : InternalRichEditDocumentServer {
		public ASPxInternalRichEditDocumentServer()
			: base(RichEditDocumentFormatsDependecies.CreateDocumentFormatsDependecies()) {
		}
		protected internal override InnerRichEditDocumentServer CreateInnerServer(DocumentModel documentModel) {
			// A null model picks the owner-only constructor; otherwise the given model is passed
			// on.
			if (documentModel == null) {
				return new ASPxInnerRichEditDocumentServer(this);
			}
			return new ASPxInnerRichEditDocumentServer(this, documentModel);
		}
	}
}
