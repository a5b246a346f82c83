/*
 * Converts paragraph formatting to and from the Hashtable form exchanged with the client.
 * ToHashtable flattens the Info of a ParagraphFormattingBase, using the item's DocumentModel as
 * the color provider. It nests each of the four borders as a table built by BorderInfoExporter.
 * FromHashtable reads the same keys into an existing ParagraphFormattingInfo and rebuilds each
 * border with BorderInfoExporter.FromHashtable. One entry does not round-trip: UseCommandValue is
 * exported from the item, but FromHashtable never reads it back.
 */
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class ParagraphFormattingInfoExporter {
		/// <summary>
		/// Info supplies the formatting values. The item itself supplies UseValue and the
		/// DocumentModel, which serves as the IColorProvider for the back color and all four
		/// borders.
		/// </summary>
		public static Hashtable ToHashtable(ParagraphFormattingBase item) {
			ParagraphFormattingInfo info = item.Info;
			IColorProvider colorProvider = item.DocumentModel;
			// Enums become ints and flags pass through ExportHelper.BoolToInt. LineSpacing is
			// stored as it is, without conversion.
			return new Hashtable{
			{JSONParagraphFormattingProperty.Alignment , (int)info.Alignment},
			{JSONParagraphFormattingProperty.FirstLineIndent , info.FirstLineIndent},
			{JSONParagraphFormattingProperty.FirstLineIndentType , (int)info.FirstLineIndentType},
			{JSONParagraphFormattingProperty.LeftIndent , info.LeftIndent},
			{JSONParagraphFormattingProperty.LineSpacing , info.LineSpacing},
			{JSONParagraphFormattingProperty.LineSpacingType , (int)info.LineSpacingType},
			{JSONParagraphFormattingProperty.RightIndent , info.RightIndent},
			{JSONParagraphFormattingProperty.SpacingAfter , info.SpacingAfter},
			{JSONParagraphFormattingProperty.SpacingBefore , info.SpacingBefore},
			{JSONParagraphFormattingProperty.SuppressHyphenation , ExportHelper.BoolToInt(info.SuppressHyphenation)},
			{JSONParagraphFormattingProperty.SuppressLineNumbers , ExportHelper.BoolToInt(info.SuppressLineNumbers)},
			{JSONParagraphFormattingProperty.ContextualSpacing , ExportHelper.BoolToInt(info.ContextualSpacing)},
			{JSONParagraphFormattingProperty.PageBreakBefore , ExportHelper.BoolToInt(info.PageBreakBefore)},
			{JSONParagraphFormattingProperty.BeforeAutoSpacing , ExportHelper.BoolToInt(info.BeforeAutoSpacing)},
			{JSONParagraphFormattingProperty.AfterAutoSpacing , ExportHelper.BoolToInt(info.AfterAutoSpacing)},
			{JSONParagraphFormattingProperty.KeepWithNext , ExportHelper.BoolToInt(info.KeepWithNext)},
			{JSONParagraphFormattingProperty.KeepLinesTogether , ExportHelper.BoolToInt(info.KeepLinesTogether)},
			{JSONParagraphFormattingProperty.WidowOrphanControl , ExportHelper.BoolToInt(info.WidowOrphanControl)},
			{JSONParagraphFormattingProperty.OutlineLevel , info.OutlineLevel},
			{JSONParagraphFormattingProperty.UseCommandValue , (int)item.UseValue},
			{JSONParagraphFormattingProperty.DivId , info.DivId},
			{JSONParagraphFormattingProperty.BackColor , ColorHelper.GetBackColor(colorProvider,info).ToArgb()},
			{JSONParagraphFormattingProperty.LeftBorder ,BorderInfoExporter.ToHashtable(info.LeftBorder,colorProvider)},
			{JSONParagraphFormattingProperty.RightBorder ,BorderInfoExporter.ToHashtable(info.RightBorder,colorProvider)},
			{JSONParagraphFormattingProperty.TopBorder ,BorderInfoExporter.ToHashtable(info.TopBorder,colorProvider)},
			{JSONParagraphFormattingProperty.BottomBorder ,BorderInfoExporter.ToHashtable(info.BottomBorder,colorProvider)},
		};
		}
		/// <summary>
		/// Overwrites the fields of the supplied info in place, so a caller that still needs the
		/// old values must copy them first. colorProvider is used to store the back color and each
		/// border color.
		/// </summary>
		public static void FromHashtable(Hashtable source, ParagraphFormattingInfo info, IColorProvider colorProvider) {
			info.Alignment = JSONImportHelper.HtValue<DevExpress.XtraRichEdit.Model.ParagraphAlignment>(source, JSONParagraphFormattingProperty.Alignment);
			info.FirstLineIndent = JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.FirstLineIndent);
			info.FirstLineIndentType = JSONImportHelper.HtValue<DevExpress.XtraRichEdit.Model.ParagraphFirstLineIndent>(source, JSONParagraphFormattingProperty.FirstLineIndentType);
			info.LeftIndent = JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.LeftIndent);
			// LineSpacing is a float, so it bypasses HtValue<int> and is converted with
			// Convert.ToSingle.
			info.LineSpacing = Convert.ToSingle(source[JSONImportHelper.StringKey(JSONParagraphFormattingProperty.LineSpacing)]);
			info.LineSpacingType = JSONImportHelper.HtValue<DevExpress.XtraRichEdit.Model.ParagraphLineSpacing>(source, JSONParagraphFormattingProperty.LineSpacingType);
			info.RightIndent = JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.RightIndent);
			info.SpacingAfter = JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.SpacingAfter);
			info.SpacingBefore = JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.SpacingBefore);
			info.SuppressHyphenation = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.SuppressHyphenation);
			info.SuppressLineNumbers = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.SuppressLineNumbers);
			info.ContextualSpacing = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.ContextualSpacing);
			info.PageBreakBefore = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.PageBreakBefore);
			info.BeforeAutoSpacing = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.BeforeAutoSpacing);
			info.AfterAutoSpacing = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.AfterAutoSpacing);
			info.KeepWithNext = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.KeepWithNext);
			info.KeepLinesTogether = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.KeepLinesTogether);
			info.WidowOrphanControl = JSONImportHelper.HtBool(source, JSONParagraphFormattingProperty.WidowOrphanControl);
			info.OutlineLevel = JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.OutlineLevel);
			info.DivId = JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.DivId);
			// Unlike the border colors, the back color is rebuilt directly with
			// System.Drawing.Color.FromArgb rather than through ExportHelper.GetColorFromArgb.
			ColorHelper.SetBackColor(colorProvider, info, System.Drawing.Color.FromArgb(JSONImportHelper.HtValue<int>(source, JSONParagraphFormattingProperty.BackColor)));
			//borders
			info.LeftBorder = BorderInfoExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONParagraphFormattingProperty.LeftBorder), colorProvider);
			// Each border entry must be a nested Hashtable in the form ToHashtable writes. Each
			// call yields a new BorderInfo that replaces the old border object instead of editing
			// it.
			info.RightBorder = BorderInfoExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONParagraphFormattingProperty.RightBorder), colorProvider);
			info.TopBorder = BorderInfoExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONParagraphFormattingProperty.TopBorder), colorProvider);
			info.BottomBorder = BorderInfoExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONParagraphFormattingProperty.BottomBorder), colorProvider);
		}
	}
}
