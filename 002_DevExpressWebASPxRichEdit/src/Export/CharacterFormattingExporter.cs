/*
 * Converts character formatting between the document model and hashtables for the web client, with
 * exported items cached by index through the base class. Export goes through getHashtable, which
 * hands the item and the shared font cache to the info exporter. Import runs the other way:
 * ApplyHashtableToCharacterProperties takes a modifiable copy, RestoreInfo fills its info and
 * options from the table and registers both in the model's caches, and the copy then replaces the
 * properties' formatting.
 */
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using System.Collections;
using DevExpress.Office;
using DevExpress.Office.History;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.XtraRichEdit.Layout.Export;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public class CharacterFormattingExporter : CacheByIndex<CharacterFormattingBase> {
		WebFontInfoCache FontInfoCache { get; set; }
		public CharacterFormattingExporter(WebFontInfoCache fontInfoCache) {
			FontInfoCache = fontInfoCache;
		}
		protected override Hashtable getHashtable(CharacterFormattingBase item) {
			return CharacterFormattingInfoExporter.ToHashtable(item, FontInfoCache);
		}
		public static void RestoreInfo(Hashtable source, CharacterFormattingBase property, WebFontInfoCache fontInfoCache, DocumentModel documentModel) {
			CharacterFormattingInfo info = property.GetInfoForModification();
			CharacterFormattingInfoExporter.FromHashtable(source, fontInfoCache, info, (IColorProvider)property.DocumentModel);
			// The options mask is read from the UseValue entry, so which properties count as set
			// comes from the table itself.
			CharacterFormattingOptions options = new CharacterFormattingOptions(JSONImportHelper.HtValue<CharacterFormattingOptions.Mask>(source, JSONCharacterFormattingProperty.UseValue));
			int optionIndex = documentModel.Cache.CharacterFormattingOptionsCache.AddItem(options);
			int infoIndex = documentModel.Cache.CharacterFormattingInfoCache.AddItem(info);
			// Both indices are the ones AddItem returned from the model caches.
			property.SetIndexInitial(infoIndex, optionIndex);
		}
		public static void ApplyHashtableToCharacterProperties(CharacterProperties properties, Hashtable ht, WebFontInfoCache fontInfoCache, DocumentModel documentModel) {
			CharacterFormattingBase value = properties.GetInfoForModification();
			RestoreInfo(ht, value, fontInfoCache, documentModel);
			// The change type marks this as a replacement of the whole formatting, not of one
			// property.
			properties.ReplaceInfo(value, CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.ReplaceWholeCharacterFormatting));
		}
	}
}
