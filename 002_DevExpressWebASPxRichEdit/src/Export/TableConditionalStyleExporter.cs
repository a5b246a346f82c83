/*
 * Converts a table conditional style to and from a Hashtable. Export writes table properties and
 * tabs inline, registers character and paragraph formatting in the web caches under their model
 * indices, and stores row and cell properties in their caches, keeping only the returned indices.
 * Import reads those indices back. Row properties come from the row cache's exporter and cell
 * properties from the cell cache's hashtable form. Paragraph and character formatting come from
 * the document model's formatting caches. Import therefore relies on the caches and the model
 * holding entries at every recorded index, and throws when the row exporter or a formatting entry
 * is missing.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class TableConditionalStyleExporter {
		// conditional table style base
		public static Hashtable ToHashtable(TableConditionalStyle from, WebCaches webCaches) {
			// Unpacks the style's six property groups and hands them to the overload below.
			return ToHashtable(from.CharacterProperties, from.ParagraphProperties,
				from.Tabs, from.TableProperties, from.TableRowProperties, 
				from.TableCellProperties, webCaches);
		}

		public static Hashtable ToHashtable(
			CharacterProperties charProps,
			ParagraphProperties parProps,
			TabProperties tabProps,
			TableProperties tblProps,
			TableRowProperties tblRowProps,
			TableCellProperties tblCellProps,
			WebCaches webCaches) {
			Hashtable result = new Hashtable();

			ExportHelper.HtAdd(result, JSONTableConditionalStyleProperty.TableProperties, 
				TablePropertiesExporter.ToHashtable(tblProps));

			// These Index values are written below as the masked cache indices, and FromHashtable
			// looks them up directly in the document model's CharacterFormattingCache and
			// ParagraphFormattingCache.
			int charIndex = charProps.Index;
			int parIndex = parProps.Index;

			// Registers the character formatting info under its own index with an empty array of
			// extra entries; the paragraph registration below does the same.
			webCaches.CharacterFormattingExporter.RegisterItem(charIndex, charProps.Info, 
				new DictionaryEntry[] { 
				}
			);

			webCaches.ParagraphFormattingExporter.RegisterItem(parIndex, parProps.Info, 
				new DictionaryEntry[] { 
				}
			);

			// AddItem's return value is what gets stored, and FromHashtable passes it back to
			// GetItemByIndex on the row cache.
			ExportHelper.HtAdd(result, JSONTableConditionalStyleProperty.TableRowPropertiesIndex, 
				webCaches.TableRowPropertiesCache.AddItem(new TableRowPropertiesExporter(tblRowProps))
			);

			ExportHelper.HtAdd(result, JSONTableConditionalStyleProperty.TableCellPropertiesIndex, 
				webCaches.TableCellPropertiesCache.AddItem(new TableCellPropertiesExporter(tblCellProps))
			);


			ExportHelper.HtAdd(result, JSONTableConditionalStyleProperty.MaskedCharacterPropertiesCacheIndex,
				charIndex
			);

			ExportHelper.HtAdd(result, JSONTableConditionalStyleProperty.MaskedParagraphPropertiesCacheIndex,
				parIndex
			);

			ExportHelper.HtAdd(result, JSONTableConditionalStyleProperty.Tabs, 
				TabPropertiesExporter.ToHashtableList(tabProps));

			
			return result;
		}

		/// <summary>
		/// Writes a conditional style hashtable into tableStyle in place; the ITableStyle
		/// constraint supplies every property object set here.
		/// </summary>
		public static void FromHashtable<T>(Hashtable jsonTableBaseConditionalStyle, T tableStyle,
			WebCaches webCaches, DocumentModel documentModel) where T : ITableStyle {
			Hashtable jsonTableProperties = JSONImportHelper.HtValue<Hashtable>(jsonTableBaseConditionalStyle, 
				JSONTableConditionalStyleProperty.TableProperties);
			TablePropertiesExporter.FromHashtable(jsonTableProperties, tableStyle.TableProperties);

			int tableRowPropertiesCacheIndex = JSONImportHelper.HtValue<int>(jsonTableBaseConditionalStyle,
				JSONTableConditionalStyleProperty.TableRowPropertiesIndex);
			int tableCellPropertiesCacheIndex = JSONImportHelper.HtValue<int>(jsonTableBaseConditionalStyle,
				JSONTableConditionalStyleProperty.TableCellPropertiesIndex);
			int charFormattingBaseCacheIndex = JSONImportHelper.HtValue<int>(jsonTableBaseConditionalStyle,
				JSONTableConditionalStyleProperty.MaskedCharacterPropertiesCacheIndex);
			int paragraphFormattingBaseCacheIndex = JSONImportHelper.HtValue<int>(jsonTableBaseConditionalStyle,
				JSONTableConditionalStyleProperty.MaskedParagraphPropertiesCacheIndex);

			// Row properties are rebuilt by having the cached exporter fill a fresh hashtable and
			// parsing that onto the style, so the row cache must hold an entry at this index.
			TableRowPropertiesExporter rowExporter = webCaches.TableRowPropertiesCache.GetItemByIndex(tableRowPropertiesCacheIndex);
			
			if (rowExporter != null) {
				Hashtable rowHastable = new Hashtable();
				rowExporter.FillHashtable(rowHastable);
				TableRowPropertiesExporter.FromHashtable(rowHastable, tableStyle.TableRowProperties);
			} else {
				throw new System.Exception("TableConditionalStyleExporter.FromHashtable: TableRowPropertiesExporter is null");
			}

			// Cell properties come from the cell cache's hashtable form; if none is found, the
			// style's cell properties stay unchanged. After applying them, the updated properties
			// are added to the cell cache again.
			Hashtable cellHastable = webCaches.TableCellPropertiesCache.GetItemFromHashtableCache(tableCellPropertiesCacheIndex);
			if (cellHastable != null) {
				TableCellPropertiesExporter.FromHashtable(cellHastable, tableStyle.TableCellProperties);
				webCaches.TableCellPropertiesCache.AddItem(new TableCellPropertiesExporter(tableStyle.TableCellProperties));
			}

			ParagraphFormattingBase paragraphFormattingBase;
			// An index at or above Count throws; e.g. with Count 5, index 5 fails while index 4
			// loads the fifth entry.
			if(paragraphFormattingBaseCacheIndex < documentModel.Cache.ParagraphFormattingCache.Count) {
				paragraphFormattingBase = documentModel.Cache.ParagraphFormattingCache[paragraphFormattingBaseCacheIndex];
			} else {
				throw new System.Exception(
					"Importing: TableConditionalStyleExporters, ParagraphFormattingCache has no such index " + paragraphFormattingBaseCacheIndex);
			}
			
			// The style's paragraph properties take the cached formatting, with change actions for
			// the TableConditionalStyleParagraphFormatting change type.
			tableStyle.ParagraphProperties.ReplaceInfo(paragraphFormattingBase, 
				ParagraphFormattingChangeActionsCalculator.CalculateChangeActions(ParagraphFormattingChangeType.TableConditionalStyleParagraphFormatting));
			
			// Character formatting goes through the same bounds check and replacement as the
			// paragraph formatting above.
			CharacterFormattingBase characterFormattingBase;
			if (charFormattingBaseCacheIndex < documentModel.Cache.CharacterFormattingCache.Count) {
				characterFormattingBase = documentModel.Cache.CharacterFormattingCache[charFormattingBaseCacheIndex];
			} else {
				throw new System.Exception(
					"Importing: TableConditionalStyleExporters, CharacterFormattingCache has no such index " + charFormattingBaseCacheIndex);
			}
			
			tableStyle.CharacterProperties.ReplaceInfo(characterFormattingBase, 
				CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.TableConditionalStyleCharacterFormatting));
		}
	}
}
