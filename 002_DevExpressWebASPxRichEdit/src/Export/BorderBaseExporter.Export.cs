/*
 * Converts a BorderBase to and from its Hashtable form, and provides value comparison and hashing
 * for borders. Export resolves the border's color through ColorHelper and sends it as an ARGB int,
 * with Frame and Shadow as ints. Import writes every field back into a BorderBase supplied by the
 * caller.
 */
using DevExpress.Office.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Services;
using ColorHelper = DevExpress.XtraRichEdit.Model.ColorHelper;
using BorderLineStyle = DevExpress.XtraRichEdit.Model.BorderLineStyle;
using System.Collections;
using System.Drawing;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class BorderBaseExporter {
		#region Export
		public static Hashtable ToHashtable(BorderBase info) {
			return new Hashtable {
				{ JSONBorderBaseProperty.Style, (int)info.Style },
				{ JSONBorderBaseProperty.Color, ColorHelper.GetBorderColor(info).ToArgb()},
				{ JSONBorderBaseProperty.Width, info.Width },
				{ JSONBorderBaseProperty.Offset, info.Offset },
				{ JSONBorderBaseProperty.Frame,  ExportHelper.BoolToInt(info.Frame)},
				{ JSONBorderBaseProperty.Shadow, ExportHelper.BoolToInt(info.Shadow)}
			};
		}
		/// <summary>
		/// Fills the given border in place. The color is set last, through ColorHelper, from the
		/// ARGB int in the table.
		/// </summary>
		public static void FromHashtable(Hashtable source, BorderBase info) {
			info.Style = JSONImportHelper.HtValue<BorderLineStyle>(source, JSONBorderBaseProperty.Style);
			info.Width = JSONImportHelper.HtValue<int>(source, JSONBorderBaseProperty.Width);
			info.Offset = JSONImportHelper.HtValue<int>(source, JSONBorderBaseProperty.Offset);
			info.Frame = JSONImportHelper.HtBool(source, JSONBorderBaseProperty.Frame);
			info.Shadow = JSONImportHelper.HtBool(source, JSONBorderBaseProperty.Shadow);
			ColorHelper.SetBorderColor(info, ExportHelper.GetColorFromArgb(JSONImportHelper.HtValue<int>(source, JSONBorderBaseProperty.Color)));
		}
		#endregion Export
		/// <summary>
		/// Compares the raw ColorIndex, not the resolved color that ToHashtable exports.
		/// </summary>
		internal static bool Equals(BorderBase border1, BorderBase border2) {
			return border1.Frame == border2.Frame &&
				border1.Offset == border2.Offset &&
				border1.Shadow == border2.Shadow &&
				border1.Style == border2.Style &&
				border1.Width == border2.Width &&
				border1.ColorIndex == border2.ColorIndex;
		}
		/// <summary>
		/// XORs the same six fields that Equals checks, so equal borders always hash alike.
		/// Different borders can still collide: Frame and Shadow both true give 1 ^ 1 = 0, the same
		/// as both false, and only Equals tells them apart.
		/// </summary>
		internal static int GetHashCode(BorderBase border) {
			return
				(border.Frame ? 1 : 0) ^
				border.Offset ^
				(border.Shadow ? 1 : 0) ^
				(int)border.Style ^
				border.Width ^
				border.ColorIndex;
		}
	}
}
