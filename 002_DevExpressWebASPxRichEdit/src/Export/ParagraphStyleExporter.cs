/*
 * Converts paragraph styles between the document model and hashtables keyed by JSON property ids.
 * ToHashtable extends the common style fields from StyleBaseExporter and registers the style's
 * character and paragraph formatting with the exporters it is given, storing only their cache
 * indexes in the style entry. Import runs in two passes. FromHashtable creates or reuses a style
 * by name, resolves the formatting indexes against the document model's caches and adds the style.
 * FinishImportFromHashtable then links parent, linked and next styles by name, so it must run
 * after FromHashtable has added every style it refers to.
 */
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxRichEdit.Model;
using DevExpress.Web.ASPxRichEdit.Server;
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;
using System.Linq;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class ParagraphStyleExporter {
		public static Hashtable ToHashtable(ParagraphStyle style, CharacterFormattingExporter charPropsExporter, ParagraphFormattingExporter parPropsExporter) {
			Hashtable result = StyleBaseExporter.ToHashtable<ParagraphStyle>(style);
			// IsDefault is 1 only when this very style is the collection's default item.
			ExportHelper.HtAdd(result, JSONStyleBaseProperty.IsDefault, ExportHelper.BoolToInt(style.DocumentModel.ParagraphStyles.DefaultItem == style));
			int charInd = style.CharacterProperties.Index;
			// The style entry keeps only the cache index. The formatting itself goes to the shared
			// exporter, and FromHashtable later resolves the same index against the document's
			// CharacterFormattingCache.
			charPropsExporter.RegisterItem(charInd, style.CharacterProperties.Info, new DictionaryEntry[] { });
			ExportHelper.HtAdd(result, JSONParagraphStyleProperty.CharacterPropertiesCacheIndex, charInd);
			int parInd = style.ParagraphProperties.Index;
			parPropsExporter.RegisterItem(parInd, style.ParagraphProperties.Info, new DictionaryEntry[] { });
			ExportHelper.HtAdd(result, JSONParagraphStyleProperty.ParagraphPropertiesCacheIndex, parInd);
			// Linked and next style names are written only when they exist. On import,
			// FinishImportFromHashtable skips a link whose name reads back as empty.
			if (style.HasLinkedStyle) {
				ExportHelper.HtString(result, JSONParagraphStyleProperty.LinkedStyleName, style.LinkedStyle.StyleName);
			}
			if (style.NextParagraphStyle != null) {
				ExportHelper.HtString(result, JSONParagraphStyleProperty.NextParagraphStyleName, style.NextParagraphStyle.StyleName);
			}
			ExportHelper.HtAdd(result, JSONParagraphStyleProperty.AutoUpdate, ExportHelper.BoolToInt(style.AutoUpdate));
			ExportHelper.HtAdd(result, JSONParagraphStyleProperty.Tabs, TabPropertiesExporter.ToHashtableList(style.Tabs));
			// The numbering list index is written as a plain int. FromHashtable wraps it back into
			// a NumberingListIndex.
			ExportHelper.HtAdd(result, JSONParagraphStyleProperty.NumberingListIndex, style.GetOwnNumberingListIndex().ToInt());
			ExportHelper.HtAdd(result, JSONParagraphStyleProperty.ListLevelIndex, style.GetOwnListLevelIndex());
			// A preview image is added only in remote state storage mode. Its PNG bytes are
			// Base64-encoded so they fit in a string value.
			if (ServiceManager.RemoteStateStorageModeOn) {
				string str = Convert.ToBase64String(RichEditPresetStylesHelper.GetParagraphStyleImage(style).GetImageBytes(OfficeImageFormat.Png));
				ExportHelper.HtString(result, JSONStyleBaseProperty.Base64EncodedImage, str);
			}
			return result;
		}
		public static void FromHashtable(DocumentModel documentModel, Hashtable jsonParagraphStyle, WebCaches webCaches) {
			string styleName = JSONImportHelper.HtString(jsonParagraphStyle, JSONStyleBaseProperty.StyleName, true);
			ParagraphStyle paragraphStyle;
			// An existing style with the same name is reused and overwritten in place. Otherwise a
			// new style is made with a null parent, and FinishImportFromHashtable sets the parent
			// later.
			if(documentModel.ParagraphStyles.Any(ps => ps.StyleName == styleName)) {
				paragraphStyle = documentModel.ParagraphStyles.First(ps => ps.StyleName == styleName);
			} else {
				paragraphStyle = new ParagraphStyle(documentModel, null, styleName);
			}
			paragraphStyle.DeletedCore = JSONImportHelper.HtBool(jsonParagraphStyle, JSONStyleBaseProperty.Deleted);
			paragraphStyle.HiddenCore = JSONImportHelper.HtBool(jsonParagraphStyle, JSONStyleBaseProperty.Hidden);
			paragraphStyle.SemihiddenCore = JSONImportHelper.HtBool(jsonParagraphStyle, JSONStyleBaseProperty.Semihidden);
			paragraphStyle.AutoUpdate = JSONImportHelper.HtBool(jsonParagraphStyle, JSONParagraphStyleProperty.AutoUpdate);
			int parPropsInd = JSONImportHelper.HtValue<int>(jsonParagraphStyle, JSONParagraphStyleProperty.ParagraphPropertiesCacheIndex);
			ParagraphFormattingBase parProps;
			// An index equal to or above the cache count throws, with the index in the message.
			// For example, index 7 with a cache of 7 items fails.
			if (parPropsInd < documentModel.Cache.ParagraphFormattingCache.Count)
				parProps = documentModel.Cache.ParagraphFormattingCache[parPropsInd];
			else
				throw new Exception("Importing: ParagraphStyleExporter, ParagraphFormattingCache has no such index " + parPropsInd);
			// The style's paragraph formatting is replaced wholesale by the cached entry.
			paragraphStyle.ParagraphProperties.ReplaceInfo(parProps, ParagraphFormattingChangeActionsCalculator.CalculateChangeActions(ParagraphFormattingChangeType.ApplyParagraphFormatting));
			int charPropsInd = JSONImportHelper.HtValue<int>(jsonParagraphStyle, JSONParagraphStyleProperty.CharacterPropertiesCacheIndex);
			CharacterFormattingBase charProps;
			if (charPropsInd < documentModel.Cache.CharacterFormattingCache.Count)
				charProps = documentModel.Cache.CharacterFormattingCache[charPropsInd];
			else
				throw new Exception("Importing: ParagraphStyleExporter, CharacterFormattingCache has no such index " + charPropsInd);
			// Character formatting is resolved the same way as paragraph formatting above, and an
			// unknown index throws in the same way.
			paragraphStyle.CharacterProperties.ReplaceInfo(charProps, CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.SetFormattingOptions));
			ArrayList tabsInJsonForm = JSONImportHelper.HtValue<ArrayList>(jsonParagraphStyle, JSONParagraphStyleProperty.Tabs);
			// The tab list from the JSON is read into the style's own Tabs collection.
			TabPropertiesExporter.FromHashtableList(tabsInJsonForm, paragraphStyle.Tabs);
			NumberingListIndex numberingListIndex = new NumberingListIndex(JSONImportHelper.HtValue<int>(jsonParagraphStyle, JSONParagraphStyleProperty.NumberingListIndex));
			paragraphStyle.SetNumberingListIndex(numberingListIndex);
			int listLevelIndex = JSONImportHelper.HtValue<int>(jsonParagraphStyle, JSONParagraphStyleProperty.ListLevelIndex);
			paragraphStyle.SetNumberingListLevelIndex(listLevelIndex);
			// The style is added only after all its properties are set.
			documentModel.ParagraphStyles.Add(paragraphStyle);
		}
		public static void FinishImportFromHashtable(DocumentModel documentModel, Hashtable jsonParagraphStyle, WebCaches webCaches) {
			string styleName = JSONImportHelper.HtString(jsonParagraphStyle, JSONStyleBaseProperty.StyleName, true);
			// First throws if no style has this name. This is why FromHashtable must already have
			// added it.
			ParagraphStyle style = documentModel.ParagraphStyles.First(ps => ps.StyleName == styleName);
			string parentStyleName = JSONImportHelper.HtString(jsonParagraphStyle, JSONStyleBaseProperty.ParentStyleName, true);
			// An empty parent name means no parent. A name with no matching style is ignored
			// silently.
			if (parentStyleName != string.Empty) {
				ParagraphStyle parentStyle = documentModel.ParagraphStyles.FirstOrDefault(ps => ps.StyleName == parentStyleName);
				if (parentStyle != null) {
					style.SetParentStyle(parentStyle);
				}
			}
			string linkedStyleName = JSONImportHelper.HtString(jsonParagraphStyle, JSONParagraphStyleProperty.LinkedStyleName, true);
			// A link is made only when the style is not already linked and a character style with
			// that name exists.
			if (linkedStyleName != string.Empty && !style.HasLinkedStyle) {
				CharacterStyle linkedStyle = documentModel.CharacterStyles.FirstOrDefault(cs => cs.StyleName == linkedStyleName);
				if (linkedStyle != null) {
					documentModel.StyleLinkManager.CreateLink(style, linkedStyle);
				}
			}
			string nextParagraphStyleName = JSONImportHelper.HtString(jsonParagraphStyle, JSONParagraphStyleProperty.NextParagraphStyleName, true);
			// A next-style name that matches no paragraph style leaves NextParagraphStyle
			// unchanged.
			if (nextParagraphStyleName != string.Empty) {
				ParagraphStyle nextParagraphStyle = documentModel.ParagraphStyles.FirstOrDefault(ps => ps.StyleName == nextParagraphStyleName);
				if (nextParagraphStyle != null) {
					style.NextParagraphStyle = nextParagraphStyle;
				}
			}
		}
	}
}
