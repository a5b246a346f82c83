/*
 * Converts character styles between the document model and the hashtables exchanged with the web
 * client. ToHashtable writes a style's flags, linked style name and an index into the shared
 * character-formatting cache; it can also write a PNG preview. Import runs in two passes.
 * FromHashtable first finds or creates each style by name and applies its flags and cached
 * formatting. FinishImportFromHashtable then resolves the parent and linked styles by name. So
 * every style, and every paragraph style, should exist before the second pass runs.
 */
#pragma warning disable 1591

namespace DevExpress.Web.ASPxRichEdit.Export {
	using System;
	using System.Collections;
	using System.Linq;
	using DevExpress.Utils;
	using DevExpress.Office.Utils;
	using DevExpress.Web.Office.Internal;
	using DevExpress.Web.ASPxRichEdit.Internal;
	using DevExpress.XtraRichEdit.Model;

	public static class CharacterStyleExporter {
		public static Hashtable ToHashtable(CharacterStyle style, CharacterFormattingExporter charPropsExporter) {
			Hashtable returnValue = StyleBaseExporter.ToHashtable<CharacterStyle>(style);
			// The default flag is sent as an integer (BoolToInt), and it is set only when this
			// style is the very object held as the collection's default item.
			ExportHelper.HtAdd(returnValue, JSONStyleBaseProperty.IsDefault, ExportHelper.BoolToInt(style.DocumentModel.CharacterStyles.DefaultItem == style));
			if (style.HasLinkedStyle) {
				ExportHelper.HtString(returnValue, JSONCharacterStyleProperty.LinkedStyleName, style.LinkedStyle.StyleName);
			}
			// Only the formatting cache index is sent. RegisterItem records the matching
			// properties under that index so the client can look them up. The index is also the
			// one FromHashtable later resolves against the document's CharacterFormattingCache.
			int currentCharIndex = style.CharacterProperties.Index;
			charPropsExporter.RegisterItem(currentCharIndex, style.CharacterProperties.Info);
			ExportHelper.HtAdd(returnValue, JSONCharacterStyleProperty.CharacterPropertiesCacheIndex, currentCharIndex);
			// The preview image is rendered and Base64-encoded only in remote state storage mode.
			// Otherwise the field is left out of the hashtable.
			if(ServiceManager.RemoteStateStorageModeOn){
				string base64Image = Convert.ToBase64String(Internal.RichEditPresetStylesHelper.GetCharacterStyleImage(style).GetImageBytes(OfficeImageFormat.Png));
				ExportHelper.HtString(returnValue, JSONStyleBaseProperty.Base64EncodedImage, base64Image);
			}
			return returnValue;
		}
		public static void FromHashtable(DocumentModel documentModel, Hashtable jsonCharacterStyle, WebCaches webCaches) {
			string styleName = JSONImportHelper.HtString(jsonCharacterStyle, JSONStyleBaseProperty.StyleName, true);
			CharacterStyle style = null;
			// An existing style with the same name is reused and updated in place. Only an unknown
			// name creates a new style, with a null parent; the parent is filled in later by
			// FinishImportFromHashtable.
			if (documentModel.CharacterStyles.Any(cs => cs.StyleName == styleName)) {
				style = documentModel.CharacterStyles.First(cs => cs.StyleName == styleName);
			} else {
				style = new CharacterStyle(documentModel, null, styleName);
			}
			style.DeletedCore = JSONImportHelper.HtBool(jsonCharacterStyle, JSONStyleBaseProperty.Deleted);
			style.HiddenCore = JSONImportHelper.HtBool(jsonCharacterStyle, JSONStyleBaseProperty.Hidden);
			style.SemihiddenCore = JSONImportHelper.HtBool(jsonCharacterStyle, JSONStyleBaseProperty.Semihidden);
			int charPropForCharStyleCacheIndex = JSONImportHelper.HtValue<int>(jsonCharacterStyle, JSONCharacterStyleProperty.CharacterPropertiesCacheIndex);
			CharacterFormattingBase charPropsForCharStyle;
			// The cache index from the client must be below the cache's Count. An index at or
			// beyond Count throws, naming the index.
			if (charPropForCharStyleCacheIndex < documentModel.Cache.CharacterFormattingCache.Count) {
				charPropsForCharStyle = documentModel.Cache.CharacterFormattingCache[charPropForCharStyleCacheIndex];
			} else {
				throw new Exception("Importing: CharacterStyleExporter, CharacterFormattingCache has no such index " + charPropForCharStyleCacheIndex);
			}
			// SetWholeValue replaces the style's whole character formatting with the cached entry,
			// not just the changed fields.
			style.CharacterProperties.ReplaceInfo(charPropsForCharStyle, CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.SetWholeValue));
			documentModel.CharacterStyles.Add(style);
		}
		public static void FinishImportFromHashtable(DocumentModel documentModel, Hashtable jsonCharacterStyle, WebCaches webCaches) {
			string styleName = JSONImportHelper.HtString(jsonCharacterStyle, JSONStyleBaseProperty.StyleName, true);
			// First throws if no style has this name, so FromHashtable must already have run for
			// this style.
			CharacterStyle characterStyle = documentModel.CharacterStyles.First(ps => ps.StyleName == styleName);
			string parentStyleName = JSONImportHelper.HtString(jsonCharacterStyle, JSONStyleBaseProperty.ParentStyleName, true);
			// An empty parent name means no parent. A name that matches no character style is
			// skipped silently, and the style keeps its current parent.
			if (parentStyleName != string.Empty) {
				CharacterStyle parentStyle = documentModel.CharacterStyles.FirstOrDefault(cs => cs.StyleName == parentStyleName);
				if (parentStyle != null) {
					characterStyle.SetParentStyle(parentStyle);
				}
			}
			string linkedStyleName = JSONImportHelper.HtString(jsonCharacterStyle, JSONCharacterStyleProperty.LinkedStyleName, true);
			if (linkedStyleName != string.Empty) {
				// The linked style is looked up among paragraph styles. A missing match creates no
				// link and raises no error.
				ParagraphStyle linkedStyle = documentModel.ParagraphStyles.FirstOrDefault(ps => ps.StyleName == linkedStyleName);
				if (linkedStyle != null) {
					documentModel.StyleLinkManager.CreateLink(linkedStyle, characterStyle);
				}
			}
		}
	}
}
