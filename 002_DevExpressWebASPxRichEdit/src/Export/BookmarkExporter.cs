/*
 * Converts a bookmark to a hashtable of start position, length and name keyed by integer property
 * codes, and rebuilds it from such a table into the given piece table's bookmark collection.
 */
using System.Web;
using System.Collections;
using DevExpress.XtraRichEdit.Commands.Bookmarks;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office.History;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class BookmarkExporter {
		#region ToHashtable
		public static Hashtable ToHashtable(Bookmark bookmark) {
			Hashtable result = new Hashtable();
			result.Add((int)JSONBookmarkProperty.StartPos, (bookmark.Start.ToInt()));
			result.Add((int)JSONBookmarkProperty.Length, bookmark.Length);
			result.Add((int)JSONBookmarkProperty.Name, bookmark.Name);
			return result;
		}
		#endregion
		#region FromHashtable
		public static void FromHashtable(Hashtable hashtable, PieceTable pieceTable) {
			int startPos = JSONImportHelper.HtValue<int>(hashtable, JSONBookmarkProperty.StartPos); 
			int length = JSONImportHelper.HtValue<int>(hashtable, JSONBookmarkProperty.Length);
			string name = JSONImportHelper.HtString(hashtable, JSONBookmarkProperty.Name, true);
			// The end is derived as start plus length, so a bookmark exported at position 10 with
			// length 5 is rebuilt spanning 10 to 15.
			Bookmark bkmrk = new Bookmark(pieceTable, new DocumentLogPosition(startPos), new DocumentLogPosition(startPos + length));
			bkmrk.Name = name;
			pieceTable.Bookmarks.Add(bkmrk);
		}
		#endregion
	}
}
