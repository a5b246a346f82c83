/*
 * Converts a BorderInfo to and from the same Hashtable layout that BorderBaseExporter uses, keyed
 * by JSONBorderBaseProperty. The difference is that the color is resolved through a supplied
 * IColorProvider. Import always builds a new BorderInfo.
 */
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Model;
using IColorProvider = DevExpress.XtraRichEdit.Model.IColorProvider;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class BorderInfoExporter {
		#region Export
		/// <summary>
		/// The color goes out as the ARGB int of the color that ColorHelper finds through
		/// colorProvider. The other fields are copied as they are, with Frame and Shadow sent as
		/// ints.
		/// </summary>
		public static Hashtable ToHashtable(BorderInfo info, IColorProvider colorProvider) {
			return new Hashtable {
				{ JSONBorderBaseProperty.Style, (int)info.Style },
				{ JSONBorderBaseProperty.Color, ColorHelper.GetBorderInfoColor(colorProvider, info).ToArgb()},
				{ JSONBorderBaseProperty.Width, info.Width },
				{ JSONBorderBaseProperty.Offset, info.Offset },
				{ JSONBorderBaseProperty.Frame,  ExportHelper.BoolToInt(info.Frame)},
				{ JSONBorderBaseProperty.Shadow, ExportHelper.BoolToInt(info.Shadow)}
			};
		}
		/// <summary>
		/// The color is assigned after all other fields, through colorProvider, from the ARGB int
		/// in the table.
		/// </summary>
		public static BorderInfo FromHashtable(Hashtable source, IColorProvider colorProvider) {
			BorderInfo info = new BorderInfo();
			info.Style = JSONImportHelper.HtValue<BorderLineStyle>(source, JSONBorderBaseProperty.Style);
			info.Width = JSONImportHelper.HtValue<int>(source, JSONBorderBaseProperty.Width);
			info.Offset = JSONImportHelper.HtValue<int>(source, JSONBorderBaseProperty.Offset);
			info.Frame = JSONImportHelper.HtBool(source, JSONBorderBaseProperty.Frame);
			info.Shadow = JSONImportHelper.HtBool(source, JSONBorderBaseProperty.Shadow);
			ColorHelper.SetBorderInfoColor(colorProvider, info, ExportHelper.GetColorFromArgb(JSONImportHelper.HtValue<int>(source, JSONBorderBaseProperty.Color)));
			return info;
		}
		#endregion Export
	}
}
