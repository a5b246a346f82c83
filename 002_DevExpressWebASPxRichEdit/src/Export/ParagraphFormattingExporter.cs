/*
 * Turns paragraph formatting into hashtables through the cache base class, and writes hashtable
 * values back into a document's paragraph formatting.
 */
namespace DevExpress.Web.ASPxRichEdit.Export {
	using System.Collections;
	using DevExpress.XtraRichEdit.Model;
	public class ParagraphFormattingExporter : CacheByIndex<ParagraphFormattingBase> {
		protected override Hashtable getHashtable(ParagraphFormattingBase item) {
			return ParagraphFormattingInfoExporter.ToHashtable(item);
		}
		public static void RestoreInfo(Hashtable source, ParagraphFormattingBase property) {
			ParagraphFormattingInfo info = property.GetInfoForModification();
			// Colors in the hashtable are resolved through the owning document model.
			IColorProvider colorProvider = property.DocumentModel;
			ParagraphFormattingInfoExporter.FromHashtable(source, info, colorProvider);
			ParagraphFormattingOptions options = property.GetOptionsForModification();
			// The UseValue mask marks which properties are explicitly set, and it is stored
			// together with the info in one ReplaceInfo call.
			options.Value = JSONImportHelper.HtValue<ParagraphFormattingOptions.Mask>(source, JSONParagraphFormattingProperty.UseValue);
			property.ReplaceInfo(info, options);
		}
		public static void ApplyHashtableToParagraphProperties(ParagraphProperties properties, Hashtable ht) {
			ParagraphFormattingBase info = properties.GetInfoForModification();
			RestoreInfo(ht, info);
			// SetAll asks for the change actions of a change to every paragraph property.
			properties.ReplaceInfo(info, ParagraphFormattingChangeActionsCalculator.CalculateChangeActions(ParagraphFormattingChangeType.SetAll));
		}
	}
}
