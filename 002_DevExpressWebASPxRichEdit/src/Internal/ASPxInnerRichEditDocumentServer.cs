/*
 * Subclasses InnerRichEditDocumentServer and overrides its document-model factory hook, so that
 * models it creates are ASPxDocumentModel instances. The second constructor hands an existing
 * model straight to the base.
 */
using DevExpress.Office.History;
using DevExpress.Office.Utils;
using DevExpress.Services;
using DevExpress.Services.Implementation;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Model.History;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.Export;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class ASPxInnerRichEditDocumentServer : InnerRichEditDocumentServer {
		public ASPxInnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner) : base(owner) { }
		public ASPxInnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner, DocumentModel documentModel) : base(owner, documentModel) { }
		/// <summary>
		/// Calls CreateDocumentFormatsDependecies on every invocation, so this server keeps no
		/// dependencies instance of its own between models.
		/// </summary>
		protected override DocumentModel CreateDocumentModelCore() {
			return new ASPxDocumentModel(RichEditDocumentFormatsDependecies.CreateDocumentFormatsDependecies());
		}
	}
}
