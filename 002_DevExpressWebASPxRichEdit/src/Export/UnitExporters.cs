/*
 * Converts the small table parts (widths, heights, cell margins, borders and tab stops) to keyed
 * hashtables for the client and back. Larger parts are built from smaller ones: margins are four
 * width tables, and borders are six tables from BorderBaseExporter. The FromHashtable methods
 * write into an object the caller passes, except the tab stop one, which builds a new TabInfo.
 * Widths, margins and cell borders also have Equals and GetHashCode pairs that compare the same
 * values they write, so the row exporter can share cache entries.
 */
using System.Collections;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// A width as its unit type and value; FromHashtable writes into the width the caller passes.
	/// </summary>
	public static class WidthUnitExporter {
		/// <summary>
		/// The type goes out as its enum number, and the value goes out unchanged.
		/// </summary>
		public static Hashtable ToHashtable(WidthUnit width) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONWidthUnitProperty.Type, (int)width.Type);
			ExportHelper.HtAdd(result, JSONWidthUnitProperty.Value, width.Value);
			return result;
		}
		/// <summary>
		/// Changes the given width object in place, so the object that owns it (for example a row's
		/// CellSpacing) takes the new values without being replaced.
		/// </summary>
		public static void FromHashtable(Hashtable source, WidthUnit width) {
			width.Type = JSONImportHelper.HtValue<WidthUnitType>(source, JSONWidthUnitProperty.Type);
			width.Value = JSONImportHelper.HtValue<int>(source, JSONWidthUnitProperty.Value);
		}
		internal static bool Equals(WidthUnit width1, WidthUnit width2) {
			return width1.Type == width2.Type && width1.Value == width2.Value;
		}
		internal static int GetHashCode(WidthUnit width) {
			// The type is moved to bit 24 so that it stays clear of small values: a type numbered
			// 3 with value 100 gives 50331648 ^ 100 = 50331748.
			return ((int)width.Type << 24) ^ width.Value;
		}
	}
	/// <summary>
	/// A row height as its unit type and value.
	/// </summary>
	public static class HeightUnitExporter {
		public static Hashtable ToHashtable(HeightUnit height) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONHeightUnitProperty.Type, (int)height.Type);
			ExportHelper.HtAdd(result, JSONHeightUnitProperty.Value, height.Value);
			return result;
		}
		/// <summary>
		/// As with widths, the height object is filled in place; heights have no Equals or
		/// GetHashCode pair in this class.
		/// </summary>
		public static void FromHashtable(Hashtable source, HeightUnit height) {
			height.Type = JSONImportHelper.HtValue<HeightUnitType>(source, JSONHeightUnitProperty.Type);
			height.Value = JSONImportHelper.HtValue<int>(source, JSONHeightUnitProperty.Value);
		}
	}
	/// <summary>
	/// The four cell margins, each a width.
	/// </summary>
	public static class TableCellMarginsExporter {
		/// <summary>
		/// Each side is nested as its own width table under its side key.
		/// </summary>
		public static Hashtable ToHashtable(CellMargins margins) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONCellMarginsProperty.Top, WidthUnitExporter.ToHashtable(margins.Top));
			ExportHelper.HtAdd(result, JSONCellMarginsProperty.Right, WidthUnitExporter.ToHashtable(margins.Right));
			ExportHelper.HtAdd(result, JSONCellMarginsProperty.Bottom, WidthUnitExporter.ToHashtable(margins.Bottom));
			ExportHelper.HtAdd(result, JSONCellMarginsProperty.Left, WidthUnitExporter.ToHashtable(margins.Left));
			return result;
		}
		public static void FromHashtable(Hashtable source, CellMargins margins) {
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONCellMarginsProperty.Top), margins.Top);
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONCellMarginsProperty.Right), margins.Right);
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONCellMarginsProperty.Bottom), margins.Bottom);
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONCellMarginsProperty.Left), margins.Left);
		}
		internal static bool Equals(CellMargins margins1, CellMargins margins2) {
			return WidthUnitExporter.Equals(margins1.Top, margins2.Top) && WidthUnitExporter.Equals(margins1.Right, margins2.Right) &&
				WidthUnitExporter.Equals(margins1.Bottom, margins2.Bottom) && WidthUnitExporter.Equals(margins1.Left, margins2.Left);
		}
		internal static int GetHashCode(CellMargins margins) {
			// Shift binds tighter than XOR, so each side's hash is shifted by its own count (0 to
			// 3) before the XOR. A top hash of 5 and a right hash of 9 give 5 ^ 18 = 23, while the
			// same two swapped give 9 ^ 10 = 3, so swapped margins usually hash apart.
			return WidthUnitExporter.GetHashCode(margins.Top) ^ WidthUnitExporter.GetHashCode(margins.Right) << 1 ^
				WidthUnitExporter.GetHashCode(margins.Bottom) << 2 ^ WidthUnitExporter.GetHashCode(margins.Left) << 3;
		}
	}
	/// <summary>
	/// The six borders of a table, each as BorderBaseExporter writes it.
	/// </summary>
	public static class TableBordersExporter {
		/// <summary>
		/// Writes six borders under the keys Top to InsideVertical, and each border's own table
		/// comes from BorderBaseExporter.
		/// </summary>
		public static Hashtable ToHashtable(BordersBase borders) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONTableBordersProperty.TopBorder, BorderBaseExporter.ToHashtable(borders.TopBorder));
			ExportHelper.HtAdd(result, JSONTableBordersProperty.RightBorder, BorderBaseExporter.ToHashtable(borders.RightBorder));
			ExportHelper.HtAdd(result, JSONTableBordersProperty.BottomBorder, BorderBaseExporter.ToHashtable(borders.BottomBorder));
			ExportHelper.HtAdd(result, JSONTableBordersProperty.LeftBorder, BorderBaseExporter.ToHashtable(borders.LeftBorder));
			ExportHelper.HtAdd(result, JSONTableBordersProperty.InsideHorizontalBorder, BorderBaseExporter.ToHashtable(borders.InsideHorizontalBorder));
			ExportHelper.HtAdd(result, JSONTableBordersProperty.InsideVerticalBorder, BorderBaseExporter.ToHashtable(borders.InsideVerticalBorder));
			return result;
		}
		/// <summary>
		/// Reads the same six keys and fills each of the caller's existing border objects.
		/// </summary>
		public static void FromHashtable(Hashtable source, BordersBase borders) {
			BorderBaseExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONTableBordersProperty.TopBorder), borders.TopBorder);
			BorderBaseExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONTableBordersProperty.RightBorder), borders.RightBorder);
			BorderBaseExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONTableBordersProperty.BottomBorder), borders.BottomBorder);
			BorderBaseExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONTableBordersProperty.LeftBorder), borders.LeftBorder);
			BorderBaseExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONTableBordersProperty.InsideHorizontalBorder), borders.InsideHorizontalBorder);
			BorderBaseExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONTableBordersProperty.InsideVerticalBorder), borders.InsideVerticalBorder);
		}
	}
	/// <summary>
	/// A cell's borders, as a table's; equal when every border is.
	/// </summary>
	public static class TableCellBordersExporter {
		/// <summary>
		/// A cell's borders go through the table code, which takes them as BordersBase.
		/// </summary>
		public static Hashtable ToHashtable(TableCellBorders borders) {
			return TableBordersExporter.ToHashtable(borders);
		}
		public static void FromHashtable(Hashtable source, TableCellBorders borders) {
			TableBordersExporter.FromHashtable(source, borders);
		}
		/// <summary>
		/// Returns true only when all six borders compare equal by BorderBaseExporter, the same six
		/// borders that are written.
		/// </summary>
		internal static bool Equals(TableCellBorders borders1, TableCellBorders borders2) {
			return BorderBaseExporter.Equals(borders1.TopBorder, borders2.TopBorder) && BorderBaseExporter.Equals(borders1.RightBorder, borders2.RightBorder) &&
				BorderBaseExporter.Equals(borders1.BottomBorder, borders2.BottomBorder) && BorderBaseExporter.Equals(borders1.LeftBorder, borders2.LeftBorder) &&
				BorderBaseExporter.Equals(borders1.InsideHorizontalBorder, borders2.InsideHorizontalBorder) && BorderBaseExporter.Equals(borders1.InsideVerticalBorder, borders2.InsideVerticalBorder);
		}
		internal static int GetHashCode(TableCellBorders borders) {
			// As with margins, each border's hash is shifted by its place (0 to 5), so the same
			// border on different sides counts differently.
			return BorderBaseExporter.GetHashCode(borders.TopBorder) ^ BorderBaseExporter.GetHashCode(borders.RightBorder) << 1 ^ BorderBaseExporter.GetHashCode(borders.BottomBorder) << 2 ^
				BorderBaseExporter.GetHashCode(borders.LeftBorder) << 3 ^ BorderBaseExporter.GetHashCode(borders.InsideHorizontalBorder) << 4 ^ BorderBaseExporter.GetHashCode(borders.InsideVerticalBorder) << 5;
		}
	}
	/// <summary>
	/// A tab stop.
	/// </summary>
	public static class TabInfoExporter {
		public static Hashtable ToHashtable(TabInfo tab) {
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd(result, JSONTabInfoProperty.Alignment, (int)tab.Alignment);
			ExportHelper.HtAdd(result, JSONTabInfoProperty.Leader, (int)tab.Leader);
			ExportHelper.HtAdd(result, JSONTabInfoProperty.Position, tab.Position);
			// Both flags are written with HtBool, and FromHashtable reads them back with HtBool.
			ExportHelper.HtBool(result, JSONTabInfoProperty.Deleted, tab.Deleted);
			ExportHelper.HtBool(result, JSONTabInfoProperty.IsDefault, tab.IsDefault);
			return result;
		}
		public static TabInfo FromHashtable(Hashtable source) {
			// The TabInfo constructor takes the position first, then alignment, leader, deleted
			// and default, which is not the key order, so each argument has to be matched to its
			// key by name.
			return new TabInfo(JSONImportHelper.HtValue<int>(source, JSONTabInfoProperty.Position),
				JSONImportHelper.HtValue<TabAlignmentType>(source, JSONTabInfoProperty.Alignment),
				JSONImportHelper.HtValue<TabLeaderType>(source, JSONTabInfoProperty.Leader),
				JSONImportHelper.HtBool(source, JSONTabInfoProperty.Deleted),
				JSONImportHelper.HtBool(source, JSONTabInfoProperty.IsDefault));
		}
	}
}
