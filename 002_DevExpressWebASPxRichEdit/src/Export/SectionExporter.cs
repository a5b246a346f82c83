/*
 * Serializes sections, and their page, margin and column settings, to integer-keyed hashtables for
 * the client, and reads them back. SectionExporter.ToHashtable gives each section's character
 * range, its properties and its header and footer indexes. SectionPropertiesExporter and
 * ColumnInfoExporter handle the nested property table and the column list. Both directions use the
 * same enum-cast keys, so a field added to one side must be added to the other.
 * SingleSectionFromHashTable only picks or creates the Section object and applies none of its
 * properties.
 */
#pragma warning disable 1591

namespace DevExpress.Web.ASPxRichEdit.Export {
	using System;
	using System.Collections;
	using DevExpress.Web.ASPxRichEdit.Internal;
	using DevExpress.Utils;
	using DevExpress.Office;
	using DevExpress.XtraRichEdit.API.Native.Implementation;
	using DevExpress.XtraRichEdit.Model;

	public static class SectionExporter {
		public static Hashtable ToHashtable(Section section) {
			Hashtable returnValue = new Hashtable();
			// The range runs from the start of the first paragraph to the end position of the last
			// paragraph.
			DocumentLogPosition sectionStart = section.DocumentModel.MainPieceTable.Paragraphs[section.FirstParagraphIndex].LogPosition;
			DocumentLogPosition sectionEnd = section.DocumentModel.MainPieceTable.Paragraphs[section.LastParagraphIndex].EndLogPosition;
			ExportHelper.HtAdd(returnValue, JSONSection.StartPos, sectionStart.ToInt());
			// EndLogPosition is the last character, so one is added to count it. Example: start 10
			// and end 24 give a length of 15.
			ExportHelper.HtAdd(returnValue, JSONSection.Length, sectionEnd - sectionStart + 1);
			ExportHelper.HtAdd(returnValue, JSONSection.Properties, SectionPropertiesExporter.ToHashtable(section));
			ExportHelper.HtAdd(returnValue, JSONSection.Headers, GetHeaders(section.Headers));
			ExportHelper.HtAdd(returnValue, JSONSection.Footers, GetFooters(section.Footers));
			return returnValue;
		}
		static Hashtable GetHeaders(SectionHeaders headers) {
			Hashtable returnValue = new Hashtable();
			// Every value of HeaderFooterType gets an entry, keyed by the value cast to int. The
			// client therefore always receives a full map of object indexes, one per type.
			foreach (HeaderFooterType headerType in Enum.GetValues(typeof(HeaderFooterType))) {
				returnValue[(int)headerType] = headers.GetObjectIndex(headerType).ToInt();
			}
			return returnValue;
		}
		/// <summary>
		/// Same layout as GetHeaders, with one entry per HeaderFooterType and the footer's object
		/// index.
		/// </summary>
		static Hashtable GetFooters(SectionFooters footers) {
			Hashtable returnValue = new Hashtable();
			foreach (HeaderFooterType headerType in Enum.GetValues(typeof(HeaderFooterType))) {
				returnValue[(int)headerType] = footers.GetObjectIndex(headerType).ToInt();
			}
			return returnValue;
		}
		public static Section SingleSectionFromHashTable(DocumentModel documentModel, Hashtable jsonSection, WebCaches webCaches) {
			int startPos = JSONImportHelper.HtValue<int>(jsonSection, JSONSection.StartPos);
			int length = JSONImportHelper.HtValue<int>(jsonSection, JSONSection.Length); 
			Section section = null;
			// A section starting at position 0 reuses the model's existing first section. Any
			// other start appends a new Section at the end, so sections must arrive in document
			// order. The length read above is not used here.
			if (startPos == 0) {
				section = documentModel.Sections[new SectionIndex(0)];
			}else {
				section = new Section(documentModel);
				documentModel.Sections.Add(section);
			}
			return section;
		}
	}
	#region JSONSectionPropertiesExporter
	public static class SectionPropertiesExporter {
		public static Hashtable ToHashtable(Section section) {
			// Each key is a JSONSectionProperty value cast to int. Booleans go through BoolToInt,
			// and the section start type is sent as its integer value.
			return new Hashtable(){
				{(int)JSONSectionProperty.MarginLeft, section.Margins.Left},
				{(int)JSONSectionProperty.MarginTop, section.Margins.Top},
				{(int)JSONSectionProperty.MarginRight, section.Margins.Right},
				{(int)JSONSectionProperty.MarginBottom, section.Margins.Bottom},
				{(int)JSONSectionProperty.ColumnCount, section.Columns.ColumnCount},
				{(int)JSONSectionProperty.Space, section.Columns.Space},
				{(int)JSONSectionProperty.EqualWidthColumns, ExportHelper.BoolToInt(section.Columns.EqualWidthColumns)},
				{(int)JSONSectionProperty.ColumnsInfo, ColumnInfoExporter.ToHashtable(section)},
				{(int)JSONSectionProperty.PageWidth, section.Page.Width},
				{(int)JSONSectionProperty.PageHeight, section.Page.Height},
				{(int)JSONSectionProperty.StartType, (int)section.GeneralSettings.StartType},
				{(int)JSONSectionProperty.Landscape, ExportHelper.BoolToInt(section.Page.Landscape)},
				{(int)JSONSectionProperty.DifferentFirstPage, ExportHelper.BoolToInt(section.GeneralSettings.DifferentFirstPage)},
				{(int)JSONSectionProperty.HeaderOffset, section.Margins.HeaderOffset},
				{(int)JSONSectionProperty.FooterOffset, section.Margins.FooterOffset},
			};
		}
		/// <summary>
		/// Reads back the same keys ToHashtable writes. Each key is expected to be present, and a
		/// missing or wrongly typed value fails inside JSONImportHelper.
		/// </summary>
		public static void FromHashtable(Hashtable source, Section section) {
			section.Margins.Left = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.MarginLeft);
			section.Margins.Top = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.MarginTop);
			section.Margins.Right = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.MarginRight);
			section.Margins.Bottom = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.MarginBottom);
			section.Columns.ColumnCount = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.ColumnCount);
			section.Columns.Space = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.Space); 
			// The column list replaces the section's columns as a whole, after ColumnCount and
			// Space have been set above.
			section.Columns.SetColumns(ColumnInfoExporter.FromHashtable(JSONImportHelper.HtValue<ArrayList>(source, JSONSectionProperty.ColumnsInfo)));
			section.Page.Width = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.PageWidth);
			section.Page.Height = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.PageHeight);
			// The start type is read straight into SectionStartType, matching the integer written
			// by ToHashtable.
			section.GeneralSettings.StartType = JSONImportHelper.HtValue<SectionStartType>(source, JSONSectionProperty.StartType);
			section.Page.Landscape = JSONImportHelper.HtBool(source, JSONSectionProperty.Landscape);
			section.GeneralSettings.DifferentFirstPage = JSONImportHelper.HtBool(source, JSONSectionProperty.DifferentFirstPage);
			section.Columns.EqualWidthColumns = JSONImportHelper.HtBool(source, JSONSectionProperty.EqualWidthColumns);
			section.Margins.HeaderOffset = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.HeaderOffset);
			section.Margins.FooterOffset = JSONImportHelper.HtValue<int>(source, JSONSectionProperty.FooterOffset);
		}
	}
	#endregion
	#region JSONColumnInfoExporter
	public static class ColumnInfoExporter {
		/// <summary>
		/// Despite its name, this returns an ArrayList with one hashtable per column, in column
		/// order. Each hashtable holds only that column's Width and Space.
		/// </summary>
		public static ArrayList ToHashtable(Section section) {
			ArrayList returnValue = new ArrayList();
			ColumnInfoCollection columns = section.Columns.GetColumns();
			foreach (ColumnInfo column in columns) {
				returnValue.Add(new Hashtable() { 
					{(int)JSONColumnInfoProperty.Width, column.Width},
					{(int)JSONColumnInfoProperty.Space, column.Space}
				});
			}
			return returnValue;
		}
		/// <summary>
		/// Rebuilds the columns in list order. An empty list gives an empty collection, and an
		/// element that is not a Hashtable throws on the cast.
		/// </summary>
		public static ColumnInfoCollection FromHashtable(ArrayList columnsInfo) {
			ColumnInfoCollection returnValue = new ColumnInfoCollection();
			for (int i = 0; i < columnsInfo.Count; i++) {
				Hashtable column = (Hashtable)columnsInfo[i];
				ColumnInfo currentColumn = new ColumnInfo();
				currentColumn.Space = JSONImportHelper.HtValue<int>(column, JSONColumnInfoProperty.Space);
				currentColumn.Width = JSONImportHelper.HtValue<int>(column, JSONColumnInfoProperty.Width);
				returnValue.Add(currentColumn);
			}
			return returnValue;
		}
	}
	#endregion
}
