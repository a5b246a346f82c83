/*
 * Copies a floating object info's anchor settings onto the floating object properties of an
 * anchored run, one property after another.
 */
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	// The part of InsertAnchoredObjectCommandBase (AnchoredObjects.cs) that the JSON import uses too.
	abstract partial class InsertAnchoredObjectCommandBase {
		/// <summary>
		/// Each of the eighteen listed values of info overwrites the run's value, whatever the run
		/// held before, so info has to carry all of them. The properties object is fetched once and
		/// changed in place.
		/// </summary>
		protected internal static void SetAnchorInfoProperties(FloatingObjectAnchorRun anchoredRun, FloatingObjectInfo info) {
			FloatingObjectProperties properties = anchoredRun.FloatingObjectProperties;
			properties.AllowOverlap = info.AllowOverlap;
			properties.Hidden = info.Hidden;
			properties.LayoutInTableCell = info.LayoutInTableCell;
			properties.Locked = info.Locked;
			properties.IsBehindDoc = info.IsBehindDoc;
			properties.LeftDistance = info.LeftDistance;
			properties.RightDistance = info.RightDistance;
			properties.TopDistance = info.TopDistance;
			properties.BottomDistance = info.BottomDistance;
			properties.ZOrder = info.ZOrder;
			properties.TextWrapType = info.TextWrapType;
			properties.TextWrapSide = info.TextWrapSide;
			properties.HorizontalPositionAlignment = info.HorizontalPositionAlignment;
			properties.HorizontalPositionType = info.HorizontalPositionType;
			properties.VerticalPositionAlignment = info.VerticalPositionAlignment;
			properties.VerticalPositionType = info.VerticalPositionType;
			properties.Offset = info.Offset;
			properties.PercentOffset = info.PercentOffset;		
		}
	}
}
