/*
 * Exposes header and footer export as two thin entry points. Each passes the document model's
 * header or footer collection, along with the caller's list of extra piece-table load parameters,
 * to the shared generic HeaderFooterExporter and returns its ArrayList as is.
 */
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Model;
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Web.ASPxRichEdit.Export {
	#region HeaderExporter
	public static class HeaderExporter {
		public static ArrayList ToHashtable(DocumentModel documentModel, List<LoadPieceTableParameters> additionalPieceTables) {
			return HeaderFooterExporter<SectionHeader, HeaderIndex>.ToHashtableArray(documentModel.Headers, additionalPieceTables);
		}
	}
	#endregion
	#region FooterExporter
	public static class FooterExporter {
		public static ArrayList ToHashtable(DocumentModel documentModel, List<LoadPieceTableParameters> additionalPieceTables) {
			return HeaderFooterExporter<SectionFooter, FooterIndex>.ToHashtableArray(documentModel.Footers, additionalPieceTables);
		}
	}
	#endregion
}
