// Stand-in for the rich-edit engine's document model, the part its callback commands use: the file the document
// came from, protection, the last edit applied and the model's piece tables.
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Model {
	/// <summary>The file the document was loaded from or saved to, and its format.</summary>
	public class DocumentSaveOptions {
		public string CurrentFileName { get; set; } = string.Empty;
		public DocumentFormat CurrentFormat { get; set; }
	}
	/// <summary>What the editor's callback commands use of the model: protection, the last edit applied, its piece tables.</summary>
	public partial class DocumentModel {
		readonly DocumentSaveOptions documentSaveOptions = new DocumentSaveOptions();
		public DocumentSaveOptions DocumentSaveOptions { get { return documentSaveOptions; } }
		/// <summary>The edit id of the last command that changed the model; -1 before any.</summary>
		public int LastExecutedEditCommandId { get; set; } = -1;
		public bool IsDocumentProtectionEnabled { get { return ProtectionProperties.EnforceProtection; } }
		/// <summary>The main piece table, then the headers' and footers'.</summary>
		public List<PieceTable> GetPieceTables(bool includeUnreferenced) {
			List<PieceTable> result = new List<PieceTable>();
			result.Add(MainPieceTable);
			foreach(SectionHeader header in Headers)
				result.Add(header.PieceTable);
			foreach(SectionFooter footer in Footers)
				result.Add(footer.PieceTable);
			return result;
		}
	}
}
