/*
 * Converts a shape's fill color, outline color and outline width to and from a three-entry
 * Hashtable, with both colors as ARGB ints. Import edits the shape through GetInfoForModification
 * followed by ReplaceInfo.
 */
using DevExpress.Office.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using ColorHelper = DevExpress.XtraRichEdit.Model.ColorHelper;
using System.Collections;
using System.Drawing;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class ShapeExporter {
		public static Hashtable ToHashtable(Shape from) {
			Color fillColor = from.FillColor;
			return ToHashtable(fillColor.ToArgb(), from.OutlineColor.ToArgb(), from.OutlineWidth);
		}
		/// <summary>
		/// This overload serves callers that already hold ARGB ints and a width, so no Shape is
		/// needed.
		/// </summary>
		public static Hashtable ToHashtable(int fillColor, int outlineColor, int outlineWidth) {
			Hashtable ht = new Hashtable();
			ExportHelper.HtAdd(ht, JSONShapeProperty.FillColor, fillColor);
			ExportHelper.HtAdd(ht, JSONShapeProperty.OutlineColor, outlineColor);
			ExportHelper.HtAdd(ht, JSONShapeProperty.OutlineWidth, outlineWidth);
			return ht;
		}
		/// <summary>
		/// Modifies and returns the same shape instance. ReplaceInfo receives the change actions
		/// computed for a batch update, so all three values are applied as a single change.
		/// </summary>
		public static Shape FromHashtable(Shape shape, Hashtable hashtable) {
			ShapeFormatting info = shape.GetInfoForModification();
			info.FillColor = Color.FromArgb(JSONImportHelper.HtValue<int>(hashtable, JSONShapeProperty.FillColor));
			info.OutlineColor = Color.FromArgb(JSONImportHelper.HtValue<int>(hashtable, JSONShapeProperty.OutlineColor));
			info.OutlineWidth = JSONImportHelper.HtValue<int>(hashtable, JSONShapeProperty.OutlineWidth);
			shape.ReplaceInfo(info, ShapeChangeActionsCalculator.CalculateChangeActions(ShapeChangeType.BatchUpdate));
			return shape;
		}
	}
}
