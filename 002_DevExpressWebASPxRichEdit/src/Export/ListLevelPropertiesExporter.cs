/*
 * Copies the properties of a ListLevelProperties object into a hashtable keyed by integer property
 * codes, and back, one key per property, so both methods must use the same set of codes. Enums
 * such as Format and Alignment are written as integers, and the separator is written as a
 * one-character string.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class ListLevelPropertiesExporter {
		public static Hashtable ToHashtable(ListLevelProperties info) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONListLevelProperty.Start, info.Start);
			ExportHelper.HtAdd(result, JSONListLevelProperty.Format, (int)info.Format);
			ExportHelper.HtBool(result, JSONListLevelProperty.ConvertPreviousLevelNumberingToDecimal, info.ConvertPreviousLevelNumberingToDecimal);
			ExportHelper.HtBool(result, JSONListLevelProperty.SuppressBulletResize, info.SuppressBulletResize);
			ExportHelper.HtBool(result, JSONListLevelProperty.SuppressRestart, info.SuppressRestart);
			ExportHelper.HtAdd(result, JSONListLevelProperty.Alignment, (int)info.Alignment);
			ExportHelper.HtString(result, JSONListLevelProperty.DisplayFormatString, info.DisplayFormatString);
			ExportHelper.HtAdd(result, JSONListLevelProperty.RelativeRestartLevel, info.RelativeRestartLevel);
			// The separator char is stored as a string so that FromHashtable can turn it back with
			// Convert.ToChar.
			ExportHelper.HtString(result, JSONListLevelProperty.Separator, info.Separator.ToString());
			ExportHelper.HtAdd(result, JSONListLevelProperty.TemplateCode, info.TemplateCode);
			ExportHelper.HtAdd(result, JSONListLevelProperty.OriginalLeftIndent, info.OriginalLeftIndent);
			ExportHelper.HtBool(result, JSONListLevelProperty.Legacy, info.Legacy); 
			ExportHelper.HtAdd(result, JSONListLevelProperty.LegacySpace, info.LegacySpace);
			ExportHelper.HtAdd(result, JSONListLevelProperty.LegacyIndent, info.LegacyIndent);	
			return result;
		}
		/// <summary>
		/// Writes into the given info object in place rather than returning a new one, setting each
		/// property that ToHashtable exports.
		/// </summary>
		public static void FromHashtable(Hashtable source, ListLevelProperties info) {
			info.Start = JSONImportHelper.HtValue<int>(source, JSONListLevelProperty.Start);
			// The enum types are requested directly from HtValue for Format and Alignment, the two
			// values that ToHashtable writes as integers.
			info.Format = JSONImportHelper.HtValue<DevExpress.Office.NumberConverters.NumberingFormat>(source, JSONListLevelProperty.Format);
			info.ConvertPreviousLevelNumberingToDecimal = JSONImportHelper.HtBool(source, JSONListLevelProperty.ConvertPreviousLevelNumberingToDecimal);
			info.SuppressBulletResize = JSONImportHelper.HtBool(source, JSONListLevelProperty.SuppressBulletResize); 
			info.SuppressRestart = JSONImportHelper.HtBool(source, JSONListLevelProperty.SuppressRestart); 
			info.Alignment = JSONImportHelper.HtValue<ListNumberAlignment>(source, JSONListLevelProperty.Alignment);
			info.DisplayFormatString = JSONImportHelper.HtString(source, JSONListLevelProperty.DisplayFormatString, true);
			info.RelativeRestartLevel = JSONImportHelper.HtValue<int>(source, JSONListLevelProperty.RelativeRestartLevel); 
			// Convert.ToChar on a string throws unless the string is exactly one character long,
			// so the stored separator must hold a single character.
			info.Separator = Convert.ToChar(JSONImportHelper.HtString(source, JSONListLevelProperty.Separator, true)); 
			info.TemplateCode = JSONImportHelper.HtValue<int>(source, JSONListLevelProperty.TemplateCode);
			info.OriginalLeftIndent = JSONImportHelper.HtValue<int>(source, JSONListLevelProperty.OriginalLeftIndent); 
			info.Legacy = JSONImportHelper.HtBool(source, JSONListLevelProperty.Legacy);
			info.LegacySpace = JSONImportHelper.HtValue<int>(source, JSONListLevelProperty.LegacySpace);
			info.LegacyIndent = JSONImportHelper.HtValue<int>(source, JSONListLevelProperty.LegacyIndent);
		}
	}
}
