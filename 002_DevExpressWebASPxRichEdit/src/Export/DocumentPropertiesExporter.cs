/*
 * Converts the document-wide settings and default formatting to a hashtable and applies such a
 * hashtable back to a document model. ToHashtable writes tab width, page options, background
 * colour, default character, paragraph, table, row and cell properties, and protection settings.
 * FromHastable reads the same keys, so every key written by ToHashtable must be present on import.
 * Character and paragraph defaults are edited through GetInfoForModification and committed with
 * ReplaceInfo as a batch update. The table, row, cell and protection parts are handed to their own
 * exporters.
 */
using System.Drawing;
using System.Collections;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class DocumentPropertiesExporter {
		public static Hashtable ToHashtable(DocumentModel documentModel, WebFontInfoCache fontInfoCache) {
			Hashtable result = new Hashtable();
			result.HtAdd(JSONDocumentPropertiesProperty.DefaultTabWidth, documentModel.DocumentSettings.DefaultTabWidth);
			result.HtBool(JSONDocumentPropertiesProperty.DifferentOddAndEvenPages, documentModel.DocumentSettings.DifferentOddAndEvenPages);
			result.HtBool(JSONDocumentPropertiesProperty.DisplayBackgroundShape, documentModel.DocumentSettings.DisplayBackgroundShape);
			// The colour is stored as a signed ARGB int, for example opaque white becomes -1.
			// Color.FromArgb restores it on import.
			result.HtAdd(JSONDocumentPropertiesProperty.PageBackColor, documentModel.DocumentSettings.PageBackColor.ToArgb());
			// Character defaults need the font info cache. The import side uses
			// webCaches.fontInfoCache for the reverse step.
			result.HtAdd(JSONDocumentPropertiesProperty.DefaultCharacterProperties, CharacterFormattingInfoExporter.ToHashtable(documentModel.DefaultCharacterProperties.Info, fontInfoCache));
			result.HtAdd(JSONDocumentPropertiesProperty.DefaultParagraphProperties, ParagraphFormattingInfoExporter.ToHashtable(documentModel.DefaultParagraphProperties.Info));
			result.HtAdd(JSONDocumentPropertiesProperty.DefaultTableProperties, TablePropertiesExporter.ToHashtable(documentModel.DefaultTableProperties));
			// Row and cell properties are written through exporter instances built around the
			// default properties, while the other parts use static exporters.
			result.HtAdd(JSONDocumentPropertiesProperty.DefaultTableRowProperties, (new TableRowPropertiesExporter(documentModel.DefaultTableRowProperties)).ToHashtable());
			result.HtAdd(JSONDocumentPropertiesProperty.DefaultTableCellProperties, (new TableCellPropertiesExporter(documentModel.DefaultTableCellProperties)).ToHashtable());
			result.HtAdd(JSONDocumentPropertiesProperty.ProtectionProperties, ProtectionPropertiesExporter.ToHashtable(documentModel.ProtectionProperties));
			return result;
		}
		public static void FromHastable(DocumentModel documentModel, Hashtable jsonDocProps, WebCaches webCaches) {
			// Int and bool values are unboxed directly, so a missing or non-int entry throws here
			// instead of leaving the setting unchanged.
			documentModel.DocumentSettings.DefaultTabWidth = JSONImportHelper.HtValue<int>(jsonDocProps, JSONDocumentPropertiesProperty.DefaultTabWidth);
			documentModel.DocumentSettings.DifferentOddAndEvenPages = JSONImportHelper.HtBool(jsonDocProps, JSONDocumentPropertiesProperty.DifferentOddAndEvenPages);
			documentModel.DocumentSettings.DisplayBackgroundShape = JSONImportHelper.HtBool(jsonDocProps, JSONDocumentPropertiesProperty.DisplayBackgroundShape);
			documentModel.DocumentSettings.PageBackColor = Color.FromArgb(JSONImportHelper.HtValue<int>(jsonDocProps, JSONDocumentPropertiesProperty.PageBackColor));
			Hashtable jsonProtectinoProperties = JSONImportHelper.HtValue<Hashtable>(jsonDocProps, JSONDocumentPropertiesProperty.ProtectionProperties);
			ProtectionPropertiesExporter.FromHashtable(jsonProtectinoProperties, documentModel.ProtectionProperties);
			Hashtable jsonCharacter = JSONImportHelper.HtValue<Hashtable>(jsonDocProps, JSONDocumentPropertiesProperty.DefaultCharacterProperties);
			// The defaults are restored into the info object and committed by ReplaceInfo, so the
			// character change is applied as one batch update.
			CharacterFormattingBase cfp = documentModel.DefaultCharacterProperties.GetInfoForModification();
			CharacterFormattingExporter.RestoreInfo(jsonCharacter, cfp, webCaches.fontInfoCache, documentModel);
			documentModel.DefaultCharacterProperties.ReplaceInfo(cfp, CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.BatchUpdate));
			Hashtable jsonParagraph = JSONImportHelper.HtValue<Hashtable>(jsonDocProps, JSONDocumentPropertiesProperty.DefaultParagraphProperties);
			ParagraphFormattingBase pfp = documentModel.DefaultParagraphProperties.GetInfoForModification();
			// Paragraph restore needs no caches, unlike character restore, which resolves fonts
			// through the font info cache.
			ParagraphFormattingExporter.RestoreInfo(jsonParagraph, pfp);
			documentModel.DefaultParagraphProperties.ReplaceInfo(pfp, ParagraphFormattingChangeActionsCalculator.CalculateChangeActions(ParagraphFormattingChangeType.BatchUpdate));
			Hashtable jsonTable = JSONImportHelper.HtValue<Hashtable>(jsonDocProps, JSONDocumentPropertiesProperty.DefaultTableProperties);
			// The table, row and cell parts are each written straight into the document's default
			// property objects by their exporters.
			TablePropertiesExporter.FromHashtable(jsonTable, documentModel.DefaultTableProperties);
			Hashtable jsonTableRow = JSONImportHelper.HtValue<Hashtable>(jsonDocProps, JSONDocumentPropertiesProperty.DefaultTableRowProperties);
			TableRowPropertiesExporter.FromHashtable(jsonTableRow, documentModel.DefaultTableRowProperties);
			Hashtable jsonTableCell = JSONImportHelper.HtValue<Hashtable>(jsonDocProps, JSONDocumentPropertiesProperty.DefaultTableCellProperties);
			TableCellPropertiesExporter.FromHashtable(jsonTableCell, documentModel.DefaultTableCellProperties);
		}
	}
}
