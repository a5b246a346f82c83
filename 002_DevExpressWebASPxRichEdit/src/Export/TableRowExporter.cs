/*
 * Converts table rows to and from Hashtables and applies client row formatting. Export writes grid
 * counts, before and after widths, height, the row's table property exceptions and its cells. Row
 * properties go into the row properties cache, and only the returned index is stored.
 * FromHashtable reads the same keys into a row the caller created, builds cells through
 * TableCellExporter, and then pulls row properties back out of the cache by that index.
 * ApplyTableRowFormatting handles client rows whose row properties arrive inline as a hashtable
 * rather than as a cache index.
 */
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office.History;
using DevExpress.XtraRichEdit.Utils;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class TableRowExporter {
		public static Hashtable ToHashtable(TableRow row, TableRowPropertiesCache rowPropsCache,
			TableCellPropertiesCache cellPropsCache) {
			Hashtable result = new Hashtable();

			ExportHelper.HtAdd(result, JSONEnumTableRow.GridBefore, row.GridBefore);
			ExportHelper.HtAdd(result, JSONEnumTableRow.GridAfter, row.GridAfter);
			ExportHelper.HtAdd(result, JSONEnumTableRow.WidthBefore, WidthUnitExporter.ToHashtable(row.WidthBefore));
			ExportHelper.HtAdd(result, JSONEnumTableRow.WidthAfter, WidthUnitExporter.ToHashtable(row.WidthAfter));

			// AddItem's return value is recorded here; FromHashtable passes it to GetItemByIndex
			// to recover the properties.
			ExportHelper.HtAdd(result, JSONEnumTableRow.TableRowPropertiesIndex,
				rowPropsCache.AddItem(new TableRowPropertiesExporter(row.Properties)));

			ExportHelper.HtAdd(result, JSONEnumTableRow.TablePropertiesException,
				TablePropertiesExporter.ToHashtable(row.TablePropertiesException));
			
			ExportHelper.HtAdd(result, JSONEnumTableRow.Height,
				HeightUnitExporter.ToHashtable(row.Height));
			
			// Each cell stores its own properties in cellPropsCache through TableCellExporter.
			ExportHelper.HtAdd(result, JSONEnumTableRow.Cells,
				ExportHelper.ToArrayList(row.Cells,
					(cell) => {
						return TableCellExporter.ToHashtable(cell, cellPropsCache);
					}
				)
			);

			return result;
		}

		/// <summary>
		/// Uses JSONEnumClientTableRowFormatting keys, and row properties come inline from the
		/// client rather than from the row cache.
		/// </summary>
		public static void ApplyTableRowFormatting(TableRow row, Hashtable clientRow) {
			row.Properties.GridAfter = JSONImportHelper.HtValue<int>(clientRow, JSONEnumClientTableRowFormatting.GridAfter);
			row.Properties.GridBefore = JSONImportHelper.HtValue<int>(clientRow, JSONEnumClientTableRowFormatting.GridBefore);
			
			TableRowPropertiesExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(clientRow, JSONEnumClientTableRowFormatting.TableRowProperties),
			 	row.Properties);
 
			HeightUnitExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(clientRow, JSONEnumClientTableRowFormatting.Height),
				row.Properties.Height);
 
			TablePropertiesExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(clientRow, JSONEnumClientTableRowFormatting.TablePropertiesException),
  				row.TablePropertiesException);
 
			WidthUnitExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(clientRow, JSONEnumClientTableRowFormatting.WidthAfter),
  				row.Properties.WidthAfter);
			
			WidthUnitExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(clientRow, JSONEnumClientTableRowFormatting.WidthBefore),
				row.Properties.WidthBefore);
		}

		/// <summary>
		/// Fills a row the caller has already created for its table; the caller adds it to the
		/// table's rows afterwards.
		/// </summary>
		public static void FromHashtable(TableRow row, Hashtable jsonRow, WebCaches webCaches, PieceTable pieceTable) {
			row.Properties.GridAfter = JSONImportHelper.HtValue<int>(jsonRow, JSONEnumTableRow.GridAfter);
			row.Properties.GridBefore = JSONImportHelper.HtValue<int>(jsonRow, JSONEnumTableRow.GridBefore);
			
			HeightUnitExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(jsonRow, JSONEnumTableRow.Height),
				row.Properties.Height);
			
			TablePropertiesExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(jsonRow, JSONEnumTableRow.TablePropertiesException),
				row.TablePropertiesException);

			WidthUnitExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(jsonRow, JSONEnumTableRow.WidthAfter),
				row.Properties.WidthAfter);

			WidthUnitExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(jsonRow, JSONEnumTableRow.WidthBefore),
				row.Properties.WidthBefore);
			
			int cellIndex = 0;
			var cells = JSONImportHelper.HtValue<ArrayList>(jsonRow, JSONEnumTableRow.Cells);

			// Cells are appended in JSON order with AddCellCore, so the first entry becomes cell
			// 0.
			foreach(Hashtable tableCell in cells) {
				TableCell cell = new TableCell(row);
				TableCellExporter.FromHashtable(cell, tableCell, pieceTable, webCaches);
				row.Cells.AddCellCore(cellIndex++, cell);
			}


			// Cached row properties are applied last. Anything they set for the same properties is
			// written after the grid, height and width values read above.
			TableRowPropertiesCache rowPropsCache = webCaches.TableRowPropertiesCache;
			int tableRowPropertiesIndex = JSONImportHelper.HtValue<int>(jsonRow, JSONEnumTableRow.TableRowPropertiesIndex);
			TableRowPropertiesExporter rowPropertiesExporter = rowPropsCache.GetItemByIndex(tableRowPropertiesIndex);
			
			Hashtable htRowProps = new Hashtable();
			// The cached exporter is turned back into a hashtable so the same FromHashtable parser
			// can write it onto row.Properties.
			rowPropertiesExporter.FillHashtable(htRowProps);
			TableRowPropertiesExporter.FromHashtable(htRowProps, row.Properties);
		}
	}
}
