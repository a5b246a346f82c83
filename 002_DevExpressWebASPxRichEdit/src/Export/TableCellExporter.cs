/*
 * Converts table cells between the document model and the hashtables exchanged with the client,
 * and creates, initializes and removes cells in a piece table. A cell's paragraph range travels as
 * two log positions: the start of its first paragraph and the start of the paragraph after its
 * last one. Import maps these back to paragraph indexes with FindParagraphIndex. Cell properties
 * are not sent inline; they go through a shared properties cache and are referred to by index.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Export {
	#region TableCellExporter
	public static class TableCellExporter {
		public static Hashtable ToHashtable(TableCell cell, TableCellPropertiesCache cellPropsCache) {
			ParagraphCollection paragraphs = cell.Row.Table.PieceTable.Paragraphs;
			Hashtable result = new Hashtable();
			result.HtAdd(JSONEnumTableCell.StyleIndex, cell.StyleIndex);
			// Only the index returned by the cache is stored; FromHashtable resolves the same
			// index through the web caches' TableCellPropertiesCache.
			result.HtAdd(JSONEnumTableCell.TableCellPropertiesIndex, cellPropsCache.AddItem(new TableCellPropertiesExporter(cell.Properties)));
			result.HtAdd(JSONEnumTableCell.ColumnSpan, cell.ColumnSpan);
			result.HtAdd(JSONEnumTableCell.PreferredWidth, WidthUnitExporter.ToHashtable(cell.PreferredWidth));
			result.HtAdd(JSONEnumTableCell.VerticalMerging, (int)cell.VerticalMerging);
			result.HtAdd(JSONEnumTableCell.StartParagraphPosition, paragraphs[cell.StartParagraphIndex].GetLogPosition().ToInt());
			// The end is exclusive: the start of the paragraph following the cell. This requires a
			// paragraph after the cell's last one. Example: a cell holding paragraphs 3 and 4,
			// where paragraph 5 starts at 40, exports 40; on import, position 39 maps back to
			// paragraph 4.
			result.HtAdd(JSONEnumTableCell.EndParagraphPosition, paragraphs[cell.EndParagraphIndex + 1].GetLogPosition().ToInt());
			return result;
		}
		/// <summary>
		/// Applies client formatting to an existing cell. Column span and vertical merging are
		/// written to cell.Properties, and the nested properties and preferred width are copied
		/// into the cell's existing property objects.
		/// </summary>
		public static void ApplyTableCellFormatting(TableCell cell, Hashtable clientCell) {
			cell.Properties.ColumnSpan = JSONImportHelper.HtValue<int>(clientCell, JSONEnumClientTableCellFormatting.ColumnSpan);
			TableCellPropertiesExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(clientCell, JSONEnumClientTableCellFormatting.CellProperties), cell.Properties);
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(clientCell, JSONEnumClientTableCellFormatting.PreferredWidth), cell.Properties.PreferredWidth);
			cell.Properties.VerticalMerging = JSONImportHelper.HtValue<MergingState>(clientCell, JSONEnumClientTableCellFormatting.VerticalMerging);
		}
		/// <summary>
		/// The cell is added to the row before paragraphs are resolved, so cell.Next refers to its
		/// new neighbour. The end position is exclusive, so endPosition - 1 finds the last
		/// paragraph.
		/// </summary>
		public static TableCell CreateTableCell(TableRow row, int newIndex, int startPosition, int endPosition, bool shiftNextCell, PieceTable pieceTable) {
			TableCell cell = new TableCell(row);
			row.Cells.AddCellCore(newIndex, cell);
			ParagraphIndex paragraphIndex = pieceTable.FindParagraphIndex(new DocumentLogPosition(startPosition));
			ParagraphIndex endParagraphIndex = pieceTable.FindParagraphIndex(new DocumentLogPosition(endPosition) - 1);
			// When requested, the following cell's start moves to the paragraph just after this
			// cell, so the two ranges stay adjacent.
			if(shiftNextCell) {
				TableCell nextCell = cell.Next;
				if(nextCell != null)
					pieceTable.ChangeCellStartParagraphIndex(nextCell, endParagraphIndex + 1);
			}
			pieceTable.TableCellsManager.InitializeTableCell(cell, paragraphIndex, endParagraphIndex);
			return cell;
		}
		/// <summary>
		/// The row is read before the cell is unregistered from the piece table's cell manager; the
		/// cell is then deleted from that row.
		/// </summary>
		public static void RemoveTableCell(TableCell cell, PieceTable pieceTable) {
			TableRow row = cell.Row;
			pieceTable.TableCellsManager.RemoveTableCell(cell);
			row.Cells.DeleteInternal(cell);
		}
		/// <summary>
		/// Restores a cell from its exported hashtable, using the same exclusive-end rule as
		/// ToHashtable. Cached properties are applied only when the cache returns a hashtable for
		/// the index; otherwise cell.Properties is left unchanged.
		/// </summary>
		public static void FromHashtable(TableCell cell, Hashtable jsonCell, PieceTable pieceTable, WebCaches webCaches) {
			int startParagraphPosition = JSONImportHelper.HtValue<int>(jsonCell, JSONEnumTableCell.StartParagraphPosition);
			int endParagraphPosition = JSONImportHelper.HtValue<int>(jsonCell, JSONEnumTableCell.EndParagraphPosition);
			ParagraphIndex startParagraphIndex = pieceTable.FindParagraphIndex(new DocumentLogPosition(startParagraphPosition));
			ParagraphIndex endParagraphIndex = pieceTable.FindParagraphIndex(new DocumentLogPosition(endParagraphPosition) - 1);
			pieceTable.TableCellsManager.InitializeTableCell(cell, startParagraphIndex, endParagraphIndex);
			int propertiesIndex = JSONImportHelper.HtValue<int>(jsonCell, JSONEnumTableCell.TableCellPropertiesIndex);
			TableCellPropertiesCache propertiesCache = webCaches.TableCellPropertiesCache;
			Hashtable properties = propertiesCache.GetItemFromHashtableCache(propertiesIndex);
			if(properties != null)
				TableCellPropertiesExporter.FromHashtable(properties, cell.Properties);
			cell.Properties.ColumnSpan = JSONImportHelper.HtValue<int>(jsonCell, JSONEnumTableCell.ColumnSpan);
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(jsonCell, JSONEnumTableCell.PreferredWidth), cell.Properties.PreferredWidth);
			cell.VerticalMerging = JSONImportHelper.HtValue<MergingState>(jsonCell, JSONEnumTableCell.VerticalMerging);
		}
	}
	#endregion
}
