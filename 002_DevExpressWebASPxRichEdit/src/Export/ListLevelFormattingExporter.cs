using System.Collections;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Converts list-level properties into hashtables for the index cache, delegating each
	/// conversion to ListLevelPropertiesExporter.
	/// </summary>
	public class ListLevelFormattingExporter : CacheByIndex<ListLevelProperties> {
		protected override Hashtable getHashtable(ListLevelProperties item) {
			return ListLevelPropertiesExporter.ToHashtable(item);
		}
	}
}
