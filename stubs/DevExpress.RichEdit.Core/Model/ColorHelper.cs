// Stand-in for the rich-edit engine's colour helper: reads and sets the colours of formatting values, borders and
// table properties. The stand-in keeps colours by value, so the colour provider only stands for the document.
using System.Drawing;

namespace DevExpress.XtraRichEdit.Model {
	public static partial class ColorHelper {
		public static Color GetForeColor(IColorProvider provider, CharacterFormattingInfo info) { return info.ForeColor; }
		public static Color GetBackColor(IColorProvider provider, CharacterFormattingInfo info) { return info.BackColor; }
		public static Color GetUnderlineColor(IColorProvider provider, CharacterFormattingInfo info) { return info.UnderlineColor; }
		public static Color GetStrikeoutColor(IColorProvider provider, CharacterFormattingInfo info) { return info.StrikeoutColor; }
		public static void SetForeColor(IColorProvider provider, CharacterFormattingInfo info, Color color) { info.ForeColor = color; }
		public static void SetBackColor(IColorProvider provider, CharacterFormattingInfo info, Color color) { info.BackColor = color; }
		public static void SetUnderlineColor(IColorProvider provider, CharacterFormattingInfo info, Color color) { info.UnderlineColor = color; }
		public static void SetStrikeoutColor(IColorProvider provider, CharacterFormattingInfo info, Color color) { info.StrikeoutColor = color; }
		public static void SetForeColor(CharacterProperties properties, Color color) { properties.ForeColor = color; }
		public static Color GetBackColor(IColorProvider provider, ParagraphFormattingInfo info) { return info.BackColor; }
		public static void SetBackColor(IColorProvider provider, ParagraphFormattingInfo info, Color color) { info.BackColor = color; }
		public static Color GetBorderInfoColor(IColorProvider provider, BorderInfo info) { return info.Color; }
		public static void SetBorderInfoColor(IColorProvider provider, BorderInfo info, Color color) { info.Color = color; }
		public static void SetBorderInfoEmptyColor(BorderInfo info, Color color) { info.Color = color; }
		public static Color GetBorderColor(BorderBase border) { return border.Color; }
		public static void SetBorderColor(BorderBase border, Color color) { border.Color = color; }
		public static Color GetBackgroundColor(TableProperties properties) { return properties.GeneralSettings.BackgroundColor; }
		public static void SetBackgroundColor(TableGeneralSettings settings, Color color) { settings.BackgroundColor = color; }
		/// <summary>The cell's own background when set, else the table's.</summary>
		public static Color GetBackgroundColor(TableCell cell) {
			if((cell.Properties.UseValue & TableCellPropertiesOptions.Mask.UseBackgroundColor) != 0)
				return cell.Properties.BackgroundColor;
			TableCellProperties styleProperties = cell.Table.GetTableCellProperties(TableCellPropertiesOptions.Mask.UseBackgroundColor, cell);
			return styleProperties != null ? styleProperties.BackgroundColor : GetBackgroundColor(cell.Table.TableProperties);
		}
		public static Color GetCellBackgroundColor(TableCellProperties properties) { return properties.BackgroundColor; }
		public static Color GetCellForegroundColor(TableCellProperties properties) { return properties.ForegroundColor; }
		public static ShadingPattern GetCellShadingPattern(TableCellProperties properties) { return properties.ShadingPattern; }
		public static void SetCellBackgroundColor(TableCellProperties properties, Color color) { properties.BackgroundColor = color; }
		public static void SetCellBackgroundAndForegroundColors(TableCellProperties properties, Color backgroundColor, Color foregroundColor, ShadingPattern shading) {
			properties.BackgroundColor = backgroundColor;
			properties.ForegroundColor = foregroundColor;
			properties.ShadingPattern = shading;
		}
	}
}
