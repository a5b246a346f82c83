/*
 * Converts a table row's properties to a keyed hashtable for the client and back, and lets equal
 * row properties act as equal keys. ToHashtable makes a new table, and FillHashtable writes the
 * seven fields into it. Equals and GetHashCode look at the same seven fields, so a field added to
 * one of the three must be added to the other two. FromHashtable reads the same keys into a row
 * properties object that the caller owns.
 */
using System.Collections;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Wraps row properties so equal ones share one entry of the row properties cache; Equals and GetHashCode
	/// compare the fields FillHashtable writes.
	/// </summary>
	public class TableRowPropertiesExporter : IHashtableProvider {
		/// <summary>
		/// The constructor stores this reference without copying it, so Equals and GetHashCode
		/// reflect any later change made to the wrapped object.
		/// </summary>
		TableRowProperties Properties { get; set; }
		public TableRowPropertiesExporter(TableRowProperties properties) {
			Properties = properties;
		}
		public Hashtable ToHashtable() {
			Hashtable result = new Hashtable();
			FillHashtable(result);
			return result;
		}
		/// <summary>
		/// Writes into a table the caller gives, so these keys can sit beside other keys. The three
		/// flags go out as numbers through BoolToInt, and the alignment and use-value mask go out
		/// as their enum numbers.
		/// </summary>
		public void FillHashtable(Hashtable result) {
			ExportHelper.HtAdd(result, JSONEnumTableRowProperty.CellSpacing, WidthUnitExporter.ToHashtable(Properties.CellSpacing));
			ExportHelper.HtAdd(result, JSONEnumTableRowProperty.Header, ExportHelper.BoolToInt(Properties.Header));
			ExportHelper.HtAdd(result, JSONEnumTableRowProperty.HideCellMark, ExportHelper.BoolToInt(Properties.HideCellMark));
			ExportHelper.HtAdd(result, JSONEnumTableRowProperty.CantSplit, ExportHelper.BoolToInt(Properties.CantSplit));
			ExportHelper.HtAdd(result, JSONEnumTableRowProperty.TableRowAlignment, (int)Properties.TableRowAlignment);
			ExportHelper.HtAdd(result, JSONEnumTableRowProperty.UseValue, (int)Properties.UseValue);
			ExportHelper.HtAdd(result, JSONEnumTableRowProperty.DivId, Properties.DivId);
		}
		public override bool Equals(object obj) {
			TableRowPropertiesExporter other = obj as TableRowPropertiesExporter;
			if(other == null)
				return false;
			return WidthUnitExporter.Equals(Properties.CellSpacing, other.Properties.CellSpacing) &&
				Properties.Header == other.Properties.Header &&
				Properties.HideCellMark == other.Properties.HideCellMark &&
				Properties.CantSplit == other.Properties.CantSplit &&
				Properties.TableRowAlignment == other.Properties.TableRowAlignment &&
				Properties.UseValue == other.Properties.UseValue &&
				Properties.DivId == other.Properties.DivId;
		}
		public override int GetHashCode() {
			// Each flag takes its own bit (Header 1, HideCellMark 2, CantSplit 4), the alignment
			// starts at bit 3 and the mask at bit 6. With Header and CantSplit set and alignment
			// 1, the middle part is 1 ^ 4 ^ 8 = 13, which is then XORed with the spacing's hash,
			// the shifted mask and DivId.
			return WidthUnitExporter.GetHashCode(Properties.CellSpacing) ^ (Properties.Header ? 1 : 0) ^ (Properties.HideCellMark ? 2 : 0) ^
				(Properties.CantSplit ? 4 : 0) ^ ((int)Properties.TableRowAlignment << 3) ^ ((int)Properties.UseValue << 6) ^ Properties.DivId;
		}
		/// <summary>
		/// The use-value mask is applied last, so the setters above cannot change the received mask.
		/// </summary>
		public static void FromHashtable(Hashtable source, TableRowProperties props) {
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONEnumTableRowProperty.CellSpacing), props.CellSpacing);
			props.Header = JSONImportHelper.HtBool(source, JSONEnumTableRowProperty.Header);
			props.HideCellMark = JSONImportHelper.HtBool(source, JSONEnumTableRowProperty.HideCellMark);
			props.CantSplit = JSONImportHelper.HtBool(source, JSONEnumTableRowProperty.CantSplit);
			props.TableRowAlignment = JSONImportHelper.HtValue<TableRowAlignment>(source, JSONEnumTableRowProperty.TableRowAlignment);
			props.DivId = JSONImportHelper.HtValue<int>(source, JSONEnumTableRowProperty.DivId);
			// The received mask is set on the options info, which is handed back through
			// ReplaceInfo with the change actions computed for a batch update.
			TableRowPropertiesOptions info = props.GetInfoForModification();
			info.Value = JSONImportHelper.HtValue<TableRowPropertiesOptions.Mask>(source, JSONEnumTableRowProperty.UseValue);
			props.ReplaceInfo(info, TableCellChangeActionsCalculator.CalculateChangeActions(TableCellChangeType.BatchUpdate));
		}
	}
}
