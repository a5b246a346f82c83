/*
 * Serializes a Table with its rows and cells into a Hashtable, rebuilds tables from such
 * hashtables, and applies client-sent formatting to an existing table. Export records style index,
 * nesting level, properties, index, preferred width and look flags, and for nested tables a
 * reference to the parent cell. Rows are handed to TableRowExporter together with shared row and
 * cell property caches. Import resolves the parent cell from tables already in the piece table,
 * builds the rows, sets the style index and appends the table to the piece table's list. A parent
 * table must therefore be imported before any table nested in it.
 */
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
using System.Collections;
using System.Linq;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class TableExporter {
		public static Hashtable ToHashtable(Table table, TableRowPropertiesCache rowPropsCache,
			TableCellPropertiesCache cellPropsCache) {
			Hashtable result = new Hashtable();

			ExportHelper.HtAdd(result, JSONEnumTable.StyleIndex, table.StyleIndex);
			ExportHelper.HtAdd(result, JSONEnumTable.NestedLevel, table.NestedLevel);
			ExportHelper.HtAdd(result, JSONEnumTable.TableProperties, TablePropertiesExporter.ToHashtable(table.TableProperties));
			ExportHelper.HtAdd(result, JSONEnumTable.Index, table.Index);
			ExportHelper.HtAdd(result, JSONEnumTable.PreferredWidth, 
				WidthUnitExporter.ToHashtable(table.PreferredWidth)
			);

			ExportHelper.HtAdd(result, JSONEnumTable.LookTypes, 
				(int)table.TableLook
			);

			// Only nested tables carry ParentCell; the cell-in-row, row-in-table and table index
			// triple lets FromHashtable reach the cell by indexing pieceTable.Tables.
			if(table.ParentCell != null)
				ExportHelper.HtAdd(result, JSONEnumTable.ParentCell, new Hashtable() {
					{ JSONEnumTableParentCellInfo.CellIndex, table.ParentCell.IndexInRow },
					{ JSONEnumTableParentCellInfo.RowIndex, table.ParentCell.Row.IndexInTable },
					{ JSONEnumTableParentCellInfo.TableIndex, table.ParentCell.Table.Index }
				});


			// Both caches are passed down so every row and cell stores its properties as cache
			// indices.
			ExportHelper.HtAdd(result, JSONEnumTable.Rows, 
				ExportHelper.ToArrayList(table.Rows,
					(row) => {
						return TableRowExporter.ToHashtable(row, rowPropsCache, cellPropsCache);
					}
				)
			);
			
			return result;
		}

		/// <summary>
		/// Keys in the client hashtable are the enum names as strings.
		/// </summary>
		public static void ApplyTableFormatting(Table table, Hashtable clientTable,
			DocumentModel documentModel) {
			TablePropertiesExporter.FromHashtable((Hashtable)clientTable[JSONEnumClientTableFormatting.TableProperties.ToString()],
				table.TableProperties);

			string styleName = (string)clientTable[JSONEnumClientTableFormatting.StyleName.ToString()];
			// A negative result means the document has no style with this name.
			int newStyleIndex = documentModel.TableStyles.GetStyleIndexByName(styleName);
			
			// the style is copied from the preset styles if the document does not know it
			if(newStyleIndex < 0) {
				// find the style in the preset styles
				var styles = Internal.RichEditPresetStylesHelper.PresetTableStyles;
				var foundStyle = styles.FirstOrDefault((s) => s.StyleName == styleName);
				// If no preset style matches either, the negative index is passed to
				// SetTableStyleIndexCore as it stands.
				if(foundStyle != null) {
					// copy style to the document model
					newStyleIndex = foundStyle.Copy(documentModel);
				}
			}

			table.SetTableStyleIndexCore(newStyleIndex);
			
			WidthUnitExporter.FromHashtable((Hashtable)clientTable[JSONEnumClientTableFormatting.PreferredWidth.ToString()],
				table.TableProperties.PreferredWidth);
			
			// The look value is unboxed directly to TableLookTypes; export writes it as an int.
			table.TableProperties.TableLook = (
				(TableLookTypes)clientTable[JSONEnumClientTableFormatting.LookTypes.ToString()]
			);
		}

		/// <summary>
		/// Finds the paragraph at the client's start position, then the cell enclosing it at the
		/// given nesting level, and returns that cell's table.
		/// </summary>
		public static Table GetTableByPositionInfo(Hashtable tablePosition, PieceTable pieceTable) {
			ParagraphIndex paragraphIndex = pieceTable.FindParagraphIndex(new DocumentLogPosition(
				JSONImportHelper.HtValue<int>(tablePosition, JSONEnumClientTablePosition.ParagraphStartPosition)
			));
			TableCell cell = pieceTable.TableCellsManager.GetCellByNestingLevel(paragraphIndex,
				JSONImportHelper.HtValue<int>(tablePosition, JSONEnumClientTablePosition.NestedLevel)
			);
			return cell.Table;
		}

		public static void FromHashtable(Hashtable jsonTable, PieceTable pieceTable, WebCaches webCaches) {
			int styleIndex = JSONImportHelper.HtValue<int>(jsonTable, JSONEnumTable.StyleIndex);
			int nestedLevel = JSONImportHelper.HtValue<int>(jsonTable, JSONEnumTable.NestedLevel);
			int tableIndex = JSONImportHelper.HtValue<int>(jsonTable, JSONEnumTable.Index);
			
			int tableLookTypes = JSONImportHelper.HtValue<int>(jsonTable, JSONEnumTable.LookTypes); 
			
			Hashtable parentCell = JSONImportHelper.HtValue<Hashtable>(jsonTable, JSONEnumTable.ParentCell);
			
			TableCell cell = null;
			if(parentCell != null) {
				int cellIndex = JSONImportHelper.HtValue<int>(parentCell, JSONEnumTableParentCellInfo.CellIndex);
				int rowIndex = JSONImportHelper.HtValue<int>(parentCell, JSONEnumTableParentCellInfo.RowIndex);
				int parentTableIndex = JSONImportHelper.HtValue<int>(parentCell, JSONEnumTableParentCellInfo.TableIndex);

				// Requires the parent table, its row and its cell to already exist at these
				// indices.
				Table parentTable = pieceTable.Tables[parentTableIndex];
				TableRow row = parentTable.Rows[rowIndex];
				cell = row.Cells[cellIndex];
			}
			
			var rows = JSONImportHelper.HtValue<ArrayList>(jsonTable, JSONEnumTable.Rows);
			
			// The cell stays null for a top-level table.
			Table table = new Table(pieceTable, cell, 0, 0);

			TablePropertiesExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(jsonTable, JSONEnumTable.TableProperties),
				table.TableProperties);
			table.Index = tableIndex;
			WidthUnitExporter.FromHashtable(
				JSONImportHelper.HtValue<Hashtable>(jsonTable, JSONEnumTable.PreferredWidth),
				table.PreferredWidth);

			table.TableLook = (TableLookTypes)tableLookTypes;

			// Rows are appended in JSON order: insertIndex goes 0, 1, 2, so the first JSON row
			// becomes row 0.
			int insertIndex = 0;

			foreach(Hashtable row in rows) {
				TableRow tableRow = new TableRow(table);
				TableRowExporter.FromHashtable(tableRow, row, webCaches, pieceTable);
				table.Rows.AddRowCore(insertIndex++, tableRow);
			}

			// The style index is set once the rows exist. The table is then added to
			// pieceTable.Tables, where tables imported later can find it as their parent.
			table.SetTableStyleIndexCore(styleIndex);
			
			// add to table list of the piece table
			pieceTable.Tables.Add(table);
		}
	}
}
