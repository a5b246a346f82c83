/*
 * Declares two generic delegate types that each return an IModelModifier<T>, one built from a
 * DocumentModel and one from a PieceTable, plus an enum naming anchor properties.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model.Numbering;
using JsonSerializer = DevExpress.Utils.Json.JsonSerializer;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraRichEdit.Model.History;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.Utils.ListValueConverters;
using DevExpress.XtraRichEdit.Export.OpenXml;
using DevExpress.XtraRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model.History.FloatingObjects;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Internal.Export;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Fields;
using DevExpress.XtraRichEdit.Fields.Internal;
using DevExpress.XtraRichEdit.API.Native.Internal;
using DevExpress.Web.ASPxRichEdit.Export.Json;
using DevExpress.Utils.Json;
using DevExpress.Utils.Json.Converters;
using DevExpress.XtraRichEdit.API.Native.MailMerge;

namespace DevExpress.Web.ASPxRichEdit.Export {
	#region Delegates
	/// <summary>
	/// T has to implement ICommandState and have a public parameterless constructor, so generic
	/// code can create a T with new T().
	/// </summary>
	public delegate IModelModifier<T> JSONModelModifier<T>(DocumentModel model) where T : ICommandState, new();
	/// <summary>
	/// Has the same constraints as JSONModelModifier&lt;T&gt;, but receives a PieceTable instead of
	/// the whole DocumentModel.
	/// </summary>
	public delegate IModelModifier<T> JSONPieceTableModifier<T>(PieceTable pieceTable) where T : ICommandState, new();
	#endregion

	#region JSONAnchorInfo (for inner use)
	/// <summary>
	/// Twenty members, from AllowOverlap 0 to PercentOffsetY 19. The four distance members are 5 to
	/// 8, and the two offset pairs are 16 to 19.
	/// </summary>
	public enum JSONAnchorInfoProperty {
		AllowOverlap,
		Hidden,
		LayoutTableCell,
		Locked,
		IsBehindDoc,
		LeftDistance,
		RightDistance,
		TopDistance,
		BottomDistance,
		ZOrder,
		WrapType,
		WrapSide,
		HorizontalPositionType,
		HorizontalPositionAlignment,
		VerticalPositionType,
		VerticalPositionAlignment,
		OffsetX,
		OffsetY,
		PercentOffsetX,
		PercentOffsetY
	}
	#endregion
}
