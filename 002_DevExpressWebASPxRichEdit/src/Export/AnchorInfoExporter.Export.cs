/*
 * Converts a floating object's anchoring settings to and from the flat Hashtable form exchanged
 * with the client. ToHashtable reads a FloatingObjectProperties and writes one entry per setting,
 * keyed by JSONAnchorInfoProperty. FromHashtable reads the same keys back into a new
 * FloatingObjectInfo. The two methods must stay in step, because a key written on one side and not
 * read on the other is lost on the round trip. Enum settings travel as ints, and each point offset
 * travels as separate X and Y entries.
 */
using DevExpress.XtraRichEdit.Model;
using System.Collections;
using System.Web.UI;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class AnchorInfoExporter {
		/// <summary>
		/// Flags are written through ExportHelper.HtBool and everything else through
		/// ExportHelper.HtAdd. Each value passed in is therefore a flag or an int rather than a
		/// model object.
		/// </summary>
		public static Hashtable ToHashtable(FloatingObjectProperties from) {
			Hashtable ht = new Hashtable();
			ExportHelper.HtBool(ht, JSONAnchorInfoProperty.AllowOverlap, from.AllowOverlap);
			ExportHelper.HtBool(ht, JSONAnchorInfoProperty.Hidden, from.Hidden);
			ExportHelper.HtBool(ht, JSONAnchorInfoProperty.LayoutTableCell, from.LayoutInTableCell);
			ExportHelper.HtBool(ht, JSONAnchorInfoProperty.Locked, from.Locked);
			ExportHelper.HtBool(ht, JSONAnchorInfoProperty.IsBehindDoc, from.IsBehindDoc);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.LeftDistance, from.LeftDistance);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.RightDistance, from.RightDistance);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.TopDistance, from.TopDistance);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.BottomDistance, from.BottomDistance);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.ZOrder, from.ZOrder);
			// Each enum setting is cast to int here, and FromHashtable turns the int back into its
			// enum with HtValue<T>. Both sides therefore depend on the same numeric enum values.
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.WrapType, (int)from.TextWrapType);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.WrapSide, (int)from.TextWrapSide);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.HorizontalPositionType, (int)from.HorizontalPositionType);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.HorizontalPositionAlignment, (int)from.HorizontalPositionAlignment);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.VerticalPositionType, (int)from.VerticalPositionType);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.VerticalPositionAlignment, (int)from.VerticalPositionAlignment);
			// The offsets go out as four separate ints. FromHashtable pairs OffsetX with OffsetY,
			// and PercentOffsetX with PercentOffsetY, to rebuild the two Points.
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.OffsetX, from.OffsetX);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.OffsetY, from.OffsetY);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.PercentOffsetX, from.PercentOffsetX);
			ExportHelper.HtAdd(ht, JSONAnchorInfoProperty.PercentOffsetY, from.PercentOffsetY);
			return ht;
		}
		/// <summary>
		/// Builds a new FloatingObjectInfo instead of updating an existing object, so the caller
		/// decides where the result is applied. Every key is read whether or not the client sent
		/// it. For an absent key, the field gets whatever HtValue or HtBool returns.
		/// </summary>
		public static FloatingObjectInfo FromHashtable(Hashtable source) {
			FloatingObjectInfo info = new FloatingObjectInfo();
			info.AllowOverlap = JSONImportHelper.HtBool(source, JSONAnchorInfoProperty.AllowOverlap);
			info.Hidden = JSONImportHelper.HtBool(source, JSONAnchorInfoProperty.Hidden);
			info.LayoutInTableCell = JSONImportHelper.HtBool(source, JSONAnchorInfoProperty.LayoutTableCell);
			info.Locked = JSONImportHelper.HtBool(source, JSONAnchorInfoProperty.Locked);
			info.IsBehindDoc = JSONImportHelper.HtBool(source, JSONAnchorInfoProperty.IsBehindDoc);
			info.LeftDistance = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.LeftDistance);
			info.RightDistance = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.RightDistance);
			info.TopDistance = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.TopDistance);
			info.BottomDistance = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.BottomDistance);
			info.ZOrder = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.ZOrder);
			info.TextWrapType = JSONImportHelper.HtValue<FloatingObjectTextWrapType>(source, JSONAnchorInfoProperty.WrapType);
			info.TextWrapSide = JSONImportHelper.HtValue<FloatingObjectTextWrapSide>(source, JSONAnchorInfoProperty.WrapSide);
			info.HorizontalPositionType = JSONImportHelper.HtValue<FloatingObjectHorizontalPositionType>(source, JSONAnchorInfoProperty.HorizontalPositionType);
			info.HorizontalPositionAlignment = JSONImportHelper.HtValue<FloatingObjectHorizontalPositionAlignment>(source, JSONAnchorInfoProperty.HorizontalPositionAlignment);
			info.VerticalPositionType = JSONImportHelper.HtValue<FloatingObjectVerticalPositionType>(source, JSONAnchorInfoProperty.VerticalPositionType);
			info.VerticalPositionAlignment = JSONImportHelper.HtValue<FloatingObjectVerticalPositionAlignment>(source, JSONAnchorInfoProperty.VerticalPositionAlignment);
			int offsetX = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.OffsetX);
			int offsetY = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.OffsetY);
			// Example: OffsetX 120 and OffsetY -40 in the table give Offset = Point(120, -40).
			info.Offset = new System.Drawing.Point(offsetX, offsetY);
			int percentOffsetX = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.PercentOffsetX);
			int percentOffsetY = JSONImportHelper.HtValue<int>(source, JSONAnchorInfoProperty.PercentOffsetY);
			info.PercentOffset = new System.Drawing.Point(percentOffsetX, percentOffsetY);
			return info;
		}
	}
}
