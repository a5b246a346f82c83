using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Exports the document's headers (or footers): each as its sub-document id and type; its piece table is
	/// queued to be sent whole with the caches.
	/// </summary>
	public static class HeaderFooterExporter<T, U> where T : SectionHeaderFooterBase where U : struct, IConvertToInt<U> {
		public static ArrayList ToHashtableArray(HeaderFooterCollectionBase<T, U> collection, List<LoadPieceTableParameters> additionalPieceTables) {
			ArrayList result = new ArrayList();
			foreach(T headerFooter in collection) {
				Hashtable item = new Hashtable();
				ExportHelper.HtAdd(item, JSONHeaderFooterInfoProperty.SubDocumentId, headerFooter.PieceTable.Id);
				ExportHelper.HtAdd(item, JSONHeaderFooterInfoProperty.Type, (int)headerFooter.Type);
				result.Add(item);
				additionalPieceTables.Add(new LoadPieceTableParameters(null, headerFooter.PieceTable));
			}
			return result;
		}
	}
}
