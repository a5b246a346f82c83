/*
 * Converts a table's properties to and from a Hashtable keyed by JSONEnumTableProperty, for
 * exchange with the client editor. ToHashtable reads each setting and hands cell margins, spacing,
 * indent and borders to their own exporters as nested tables. It flattens booleans, enums and the
 * background color to integers. FromHashtable walks the same keys in reverse, filling the existing
 * nested objects in place and assigning scalars through GeneralSettings and FloatingPosition. The
 * UseValue mask travels with the rest and is restored last.
 */
using System.Collections;
using System.Drawing;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Internal;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class TablePropertiesExporter {
		/// <summary>
		/// Builds a new table on each call, and every property is passed to HtAdd regardless of the
		/// UseValue mask, which is exported as a value of its own at the end.
		/// </summary>
		public static Hashtable ToHashtable(TableProperties properties) {
			Hashtable result = new Hashtable();
			// Nested values become nested Hashtables produced by the matching exporter, and
			// FromHashtable hands them back to the same exporters.
			ExportHelper.HtAdd(result, JSONEnumTableProperty.CellMargins, TableCellMarginsExporter.ToHashtable(properties.CellMargins));
			ExportHelper.HtAdd(result, JSONEnumTableProperty.CellSpacing, WidthUnitExporter.ToHashtable(properties.CellSpacing));
			ExportHelper.HtAdd(result, JSONEnumTableProperty.Indent, WidthUnitExporter.ToHashtable(properties.TableIndent));
			ExportHelper.HtAdd(result, JSONEnumTableProperty.Borders, TableBordersExporter.ToHashtable(properties.Borders));
			ExportHelper.HtAdd(result, JSONEnumTableProperty.TableStyleColBandSize, properties.TableStyleColBandSize);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.TableStyleRowBandSize, properties.TableStyleRowBandSize);
			// Booleans are sent as integers via BoolToInt, and the import side reads them back
			// with HtBool.
			ExportHelper.HtAdd(result, JSONEnumTableProperty.IsTableOverlap, ExportHelper.BoolToInt(properties.IsTableOverlap));
			ExportHelper.HtAdd(result, JSONEnumTableProperty.AvoidDoubleBorders, ExportHelper.BoolToInt(properties.AvoidDoubleBorders));
			// Enums are sent as their underlying integer, so the receiver must share the numbering
			// of TableLayoutType and of the other enums below.
			ExportHelper.HtAdd(result, JSONEnumTableProperty.LayoutType, (int)properties.TableLayout);
			// The background color that ColorHelper resolves is packed into one ARGB int. Opaque
			// red (A=255, R=255, G=0, B=0) becomes 0xFFFF0000, which is -65536 as an int.
			ExportHelper.HtAdd(result, JSONEnumTableProperty.BackgroundColor, ColorHelper.GetBackgroundColor(properties).ToArgb());
			ExportHelper.HtAdd(result, JSONEnumTableProperty.TableRowAlignment, (int)properties.TableAlignment);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.BottomFromText, properties.FloatingPosition.BottomFromText);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.LeftFromText, properties.FloatingPosition.LeftFromText);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.TopFromText, properties.FloatingPosition.TopFromText);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.RightFromText, properties.FloatingPosition.RightFromText);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.TableHorizontalPosition, properties.FloatingPosition.TableHorizontalPosition);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.TableVerticalPosition, properties.FloatingPosition.TableVerticalPosition);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.HorizontalAlignMode, (int)properties.FloatingPosition.HorizontalAlign);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.VerticalAlignMode, (int)properties.FloatingPosition.VerticalAlign);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.HorizontalAnchorType, (int)properties.FloatingPosition.HorizontalAnchor);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.VerticalAnchorType, (int)properties.FloatingPosition.VerticalAnchor);
			ExportHelper.HtAdd(result, JSONEnumTableProperty.TextWrapping, (int)properties.FloatingPosition.TextWrapping);
			// The mask of which properties are set is cast to int like the other enums.
			ExportHelper.HtAdd(result, JSONEnumTableProperty.UseValue, (int)properties.UseValue);
			return result;
		}
		/// <summary>
		/// Reads the keys written by ToHashtable into an existing TableProperties. Nested settings
		/// are updated on the sub-objects props already holds rather than replaced.
		/// </summary>
		public static void FromHashtable(Hashtable source, TableProperties props) {
			TableCellMarginsExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONEnumTableProperty.CellMargins), props.CellMargins);
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONEnumTableProperty.CellSpacing), props.CellSpacing);
			WidthUnitExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONEnumTableProperty.Indent), props.TableIndent);
			TableBordersExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(source, JSONEnumTableProperty.Borders), props.Borders);
			// Scalar settings are assigned through GeneralSettings, while the floating values
			// further down go back to FloatingPosition, where ToHashtable read them.
			props.GeneralSettings.TableStyleColumnBandSize = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.TableStyleColBandSize);
			props.GeneralSettings.TableStyleRowBandSize = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.TableStyleRowBandSize);
			props.GeneralSettings.IsTableOverlap = JSONImportHelper.HtBool(source, JSONEnumTableProperty.IsTableOverlap);
			props.GeneralSettings.AvoidDoubleBorders = JSONImportHelper.HtBool(source, JSONEnumTableProperty.AvoidDoubleBorders);
			props.GeneralSettings.TableLayout = JSONImportHelper.HtValue<TableLayoutType>(source, JSONEnumTableProperty.LayoutType);
			// Color.FromArgb(int) unpacks the integer that ToArgb produced on export, alpha
			// included, so -65536 comes back as opaque red.
			ColorHelper.SetBackgroundColor(props.GeneralSettings, Color.FromArgb(JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.BackgroundColor)));
			props.GeneralSettings.TableAlignment = JSONImportHelper.HtValue<TableRowAlignment>(source, JSONEnumTableProperty.TableRowAlignment);
			props.FloatingPosition.BottomFromText = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.BottomFromText);
			props.FloatingPosition.LeftFromText = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.LeftFromText);
			props.FloatingPosition.TopFromText = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.TopFromText);
			props.FloatingPosition.RightFromText = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.RightFromText);
			props.FloatingPosition.TableHorizontalPosition = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.TableHorizontalPosition);
			props.FloatingPosition.TableVerticalPosition = JSONImportHelper.HtValue<int>(source, JSONEnumTableProperty.TableVerticalPosition);
			props.FloatingPosition.HorizontalAlign = JSONImportHelper.HtValue<HorizontalAlignMode>(source, JSONEnumTableProperty.HorizontalAlignMode);
			props.FloatingPosition.VerticalAlign = JSONImportHelper.HtValue<VerticalAlignMode>(source, JSONEnumTableProperty.VerticalAlignMode);
			props.FloatingPosition.HorizontalAnchor = JSONImportHelper.HtValue<HorizontalAnchorTypes>(source, JSONEnumTableProperty.HorizontalAnchorType);
			props.FloatingPosition.VerticalAnchor = JSONImportHelper.HtValue<VerticalAnchorTypes>(source, JSONEnumTableProperty.VerticalAnchorType);
			props.FloatingPosition.TextWrapping = JSONImportHelper.HtValue<TextWrapping>(source, JSONEnumTableProperty.TextWrapping);
			// The mask is restored after all the setters above, through a modifiable copy of the
			// options, so the imported mask is the last write. ReplaceInfo applies it with the
			// change actions computed for a SetTableProperties change.
			TablePropertiesOptions info = props.GetInfoForModification();
			info.Value = JSONImportHelper.HtValue<TablePropertiesOptions.Mask>(source, JSONEnumTableProperty.UseValue);
			props.ReplaceInfo(info, TableCellChangeActionsCalculator.CalculateChangeActions(TableCellChangeType.SetTableProperties));
		}
	}
}
