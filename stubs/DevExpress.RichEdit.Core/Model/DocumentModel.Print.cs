// Stand-in for the rich-edit engine's field code view: whether the document's fields show their codes or their
// results, switched for all fields at once (before printing, so that the results print).
namespace DevExpress.XtraRichEdit.Model {
	public partial class DocumentModel {
		/// <summary>Whether the fields show their codes; false (results) for a new document.</summary>
		public bool FieldCodesShown { get; private set; }
		public void ToggleAllFieldCodes(bool showCodes) {
			FieldCodesShown = showCodes;
		}
	}
}
