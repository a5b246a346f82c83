/*
 * Wraps a TableCellProperties so it can be written to a hashtable and compared by value. Equals
 * and GetHashCode cover the same eleven values that FillHashtable writes. Two exporters over
 * different property objects with identical values therefore compare equal. The static
 * FromHashtable reverses the export into an existing properties object. TableCellPropertiesCache
 * adds a side dictionary of hashtables keyed by int to the CacheByObject base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Office;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public class TableCellPropertiesExporter: IHashtableProvider {
		TableCellProperties Properties { get; set; }
		CellMargins CellMargins { get { return Properties.CellMargins; } }
		TableCellBorders Borders { get { return Properties.Borders; } }
		bool HideCellMark { get { return Properties.HideCellMark; } }
		bool NoWrap { get { return Properties.NoWrap; } }
		bool FitText { get { return Properties.FitText; } }
		TextDirection TextDirection { get { return Properties.TextDirection; } }
		VerticalAlignment VerticalAlignment { get { return Properties.VerticalAlignment; } }
		/// <summary>
		/// Background and foreground colors and the shading pattern come from ColorHelper, not
		/// directly from Properties.
		/// </summary>
		Color BackgroundColor { get { return ColorHelper.GetCellBackgroundColor(Properties); } }
		Color ForegroundColor { get { return ColorHelper.GetCellForegroundColor(Properties); } }
		ShadingPattern ShadingPattern { get { return ColorHelper.GetCellShadingPattern(Properties); } }
		TableCellPropertiesOptions.Mask UseValue { get { return Properties.UseValue; } }
		public TableCellPropertiesExporter(TableCellProperties properties) {
			Properties = properties;
		}
		/// <summary>
		/// The result is a fresh hashtable. FillHashtable can also write the same keys into a table
		/// the caller already owns.
		/// </summary>
		public Hashtable ToHashtable() {
			Hashtable result = new Hashtable();
			FillHashtable(result);
			return result;
		}
		public void FillHashtable(Hashtable result) {
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.CellMargins, TableCellMarginsExporter.ToHashtable(CellMargins));
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.Borders, TableCellBordersExporter.ToHashtable(Borders));
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.HideCellMark, ExportHelper.BoolToInt(HideCellMark));
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.NoWrap, ExportHelper.BoolToInt(NoWrap));
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.FitText, ExportHelper.BoolToInt(FitText));
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.TextDirection, (int)TextDirection);
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.VerticalAlignment, (int)VerticalAlignment);
			// Colors are written as ARGB ints. FromHashtable rebuilds them with Color.FromArgb.
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.BackgroundColor, BackgroundColor.ToArgb());
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.ForegroundColor, ForegroundColor.ToArgb());
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.Shading, (int)ShadingPattern);
			// UseValue is the raw mask, cast to int.
			ExportHelper.HtAdd(result, JSONEnumTableCellProperty.UseValue, (int)UseValue);
		}
		public override bool Equals(object obj) {
			// Any object that is not a TableCellPropertiesExporter, null included, is unequal.
			TableCellPropertiesExporter objAsCellPropertiesExporter = obj as TableCellPropertiesExporter;
			if (objAsCellPropertiesExporter == null)
				return false;
			return TableCellMarginsExporter.Equals(CellMargins, objAsCellPropertiesExporter.CellMargins) &&
				TableCellBordersExporter.Equals(Borders, objAsCellPropertiesExporter.Borders) &&
				HideCellMark == objAsCellPropertiesExporter.HideCellMark &&
				NoWrap == objAsCellPropertiesExporter.NoWrap &&
				FitText == objAsCellPropertiesExporter.FitText &&
				TextDirection == objAsCellPropertiesExporter.TextDirection &&
				VerticalAlignment == objAsCellPropertiesExporter.VerticalAlignment &&
				BackgroundColor == objAsCellPropertiesExporter.BackgroundColor &&
				ForegroundColor == objAsCellPropertiesExporter.ForegroundColor &&
				ShadingPattern == objAsCellPropertiesExporter.ShadingPattern &&
				UseValue == objAsCellPropertiesExporter.UseValue;
		}
		public override int GetHashCode() {
			// The hash uses the component hashes of borders and margins, XORs them with every
			// other field, and turns each flag into 1 or 0. Every field used here is also compared
			// in Equals, so equal exporters get equal hashes.
			return TableCellBordersExporter.GetHashCode(Borders) ^
				TableCellMarginsExporter.GetHashCode(CellMargins) ^
				(HideCellMark ? 1 : 0) ^
				(NoWrap ? 1 : 0) ^
				(FitText ? 1 : 0) ^
				(int) TextDirection ^
				(int) VerticalAlignment ^
				BackgroundColor.GetHashCode() ^
				ForegroundColor.GetHashCode() ^
				(int) ShadingPattern ^
				(int) UseValue;
		}
		public static void FromHashtable(Hashtable source, TableCellProperties props) {
			// Margins and borders are read into the existing sub-objects of props rather than
			// replacing them.
			TableCellMarginsExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONEnumTableCellProperty.CellMargins), props.CellMargins);
			TableCellBordersExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONEnumTableCellProperty.Borders), props.Borders);
			props.HideCellMark = JSONImportHelper.HtBool(source, JSONEnumTableCellProperty.HideCellMark);
			props.NoWrap = JSONImportHelper.HtBool(source, JSONEnumTableCellProperty.NoWrap);
			props.FitText = JSONImportHelper.HtBool(source, JSONEnumTableCellProperty.FitText);
			props.TextDirection = JSONImportHelper.HtValue<TextDirection>(source, JSONEnumTableCellProperty.TextDirection);
			props.VerticalAlignment = JSONImportHelper.HtValue<VerticalAlignment>(source, JSONEnumTableCellProperty.VerticalAlignment);
			// Both colors and the shading pattern are set in one call, because ColorHelper derives
			// all three from the properties together.
			ColorHelper.SetCellBackgroundAndForegroundColors(props, Color.FromArgb(JSONImportHelper.HtValue<int>(source, JSONEnumTableCellProperty.BackgroundColor)),
				Color.FromArgb(JSONImportHelper.HtValue<int>(source, JSONEnumTableCellProperty.ForegroundColor)), JSONImportHelper.HtValue<ShadingPattern>(source, JSONEnumTableCellProperty.Shading));
			// The options mask is written after every other setter, so the imported UseValue is
			// the final value of the options.
			TableCellPropertiesOptions info = props.GetInfoForModification();
			info.Value = JSONImportHelper.HtValue<TableCellPropertiesOptions.Mask>(source, JSONEnumTableCellProperty.UseValue);
			props.ReplaceInfo(info, TableCellChangeActionsCalculator.CalculateChangeActions(TableCellChangeType.SetCellPropertiesOptions));
		}
	}
	/// <summary>
	/// Caches cell property exporters by value through its base class. It also keeps a dictionary
	/// of exported hashtables keyed by int.
	/// </summary>
	public class TableCellPropertiesCache: CacheByObject<TableCellPropertiesExporter> {
		Dictionary<int, Hashtable> HashtableCache { get; set; }
		public TableCellPropertiesCache() {
			HashtableCache = new Dictionary<int, Hashtable>();
		}
		/// <summary>
		/// Returns the key on success. It returns -1 for a null hashtable, for a key already
		/// present, or for the same hashtable instance already stored under another key. For
		/// example, adding key 3 twice returns 3 and then -1.
		/// </summary>
		public int AddToHashtableCache(int key, Hashtable hashtable) {
			if (hashtable == null)
				return -1;
			if (!HashtableCache.ContainsKey(key) && !HashtableCache.ContainsValue(hashtable)) {
				HashtableCache.Add(key, hashtable);
				return key;
			}
			return -1;
		}
		public Hashtable GetItemFromHashtableCache(int index) {
				// A missing index yields the default pair, so the result is null.
				return HashtableCache.FirstOrDefault(i => i.Key == index).Value;
		}
	}
}
