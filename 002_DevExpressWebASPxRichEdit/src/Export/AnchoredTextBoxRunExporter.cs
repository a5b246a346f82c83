/*
 * Turns a floating text box run into hashtable entries and reads text box properties back from
 * them. AdditionalInitialize writes shape, size, anchor and text box settings, and refers to the
 * box's content only by its piece table id. It returns that piece table so the caller can export
 * the content as a separate sub-document. Booleans are written as 0 or 1 through BoolToInt and
 * read back by HtBool as nonzero or zero, so ToHashtable and FromHashtable round-trip on the same
 * keys.
 */
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public class AnchoredTextBoxRunExporter : RunBaseExporter {
		protected override WebRunType Type { get { return WebRunType.AnchoredTextBoxRun; } } 
		public PieceTable AdditionalInitialize(FloatingObjectAnchorRun source) {
			TextBoxFloatingObjectContent textBoxContent = source.Content as TextBoxFloatingObjectContent;
			PieceTable pieceTable = textBoxContent.TextBox.PieceTable;
			result.HtAdd(JSONAnchoredTextBoxRunProperty.Shape, ShapeExporter.ToHashtable(source.FloatingObject.Shape));
			// Text boxes send both an absolute size and a relative size, unlike pictures, which
			// send an original size and a scale.
			result.HtAdd(JSONAnchoredTextBoxRunProperty.Size, AnchorTextBoxSizeExporter.ToHashtable(source));
			result.HtAdd(JSONAnchoredTextBoxRunProperty.SubDocId, pieceTable.Id);
			result.HtAdd(JSONAnchoredTextBoxRunProperty.AnchorInfo, AnchorInfoExporter.ToHashtable(source.FloatingObjectProperties));
			result.HtAdd(JSONAnchoredTextBoxRunProperty.TextBoxProperties, AnchorTextBoxPropertiesExporter.ToHashtable(textBoxContent.TextBoxProperties));
			// The returned piece table is the one whose id was stored under SubDocId, which links
			// the run to its sub-document.
			return pieceTable;
		}
	}
	public static class AnchorTextBoxSizeExporter {
		public static System.Collections.Hashtable ToHashtable(FloatingObjectAnchorRun source) {
			FloatingObjectProperties props = source.FloatingObjectProperties;
			System.Collections.Hashtable result = new System.Collections.Hashtable();
			result.HtAdd(JSONAnchorInlineBaseSize.LockAspectRatio, ExportHelper.BoolToInt(props.LockAspectRatio));
			result.HtAdd(JSONAnchorInlineBaseSize.Rotation, source.FloatingObject.Shape.Rotation);
			result.HtAdd(JSONAnchorTextBoxSize.AbsoluteSize, SizeExporter.ToHashtable(props.ActualSize));
			result.HtAdd(JSONAnchorTextBoxSize.RelativeSize, SizeExporter.ToHashtable(props.RelativeWidth.Width, props.RelativeHeight.Height));
			// The relative-size source enums are packed as ints into a size pair, with the
			// horizontal source as width and the vertical source as height.
			result.HtAdd(JSONAnchorTextBoxSize.RelativeSizeType, SizeExporter.ToHashtable((int)props.RelativeWidth.From, (int)props.RelativeHeight.From));
			// Each axis is flagged 1 (use absolute size) when relative sizing is off or its
			// relative value is 0. For example, UseRelativeWidth true with width 0 gives 1 for
			// width.
			result.HtAdd(JSONAnchorTextBoxSize.UseAbsoluteSize, SizeExporter.ToHashtable(ExportHelper.BoolToInt(!props.UseRelativeWidth || props.RelativeWidth.Width == 0), ExportHelper.BoolToInt(!props.UseRelativeHeight || props.RelativeHeight.Height == 0)));
			return result;
		}
	}
	public static class AnchorTextBoxPropertiesExporter {
		public static System.Collections.Hashtable ToHashtable(TextBoxProperties source) {
			System.Collections.Hashtable ret = new System.Collections.Hashtable();
			ret.HtAdd(JSONTextBoxProperties.ResizeShapeToFitText, ExportHelper.BoolToInt(source.ResizeShapeToFitText));
			ret.HtAdd(JSONTextBoxProperties.Upright, ExportHelper.BoolToInt(source.Upright));
			ret.HtAdd(JSONTextBoxProperties.VerticalAlignment, (int)source.VerticalAlignment);
			ret.HtAdd(JSONTextBoxProperties.WrapText, ExportHelper.BoolToInt(source.WrapText));
			ret.HtAdd(JSONTextBoxProperties.LeftMargin, source.LeftMargin);
			ret.HtAdd(JSONTextBoxProperties.RightMargin, source.RightMargin);
			ret.HtAdd(JSONTextBoxProperties.TopMargin, source.TopMargin);
			ret.HtAdd(JSONTextBoxProperties.BottomMargin, source.BottomMargin);
			return ret;
		}
		public static void FromHashtable(System.Collections.Hashtable source, TextBoxProperties props) {
			// Fields are set on the info object and only applied to props by the ReplaceInfo call
			// at the end, as one batch update.
			TextBoxFormatting info = props.GetInfoForModification();
			info.ResizeShapeToFitText = JSONImportHelper.HtBool(source, JSONTextBoxProperties.ResizeShapeToFitText);
			info.WrapText = JSONImportHelper.HtBool(source, JSONTextBoxProperties.WrapText);
			info.Upright = JSONImportHelper.HtBool(source, JSONTextBoxProperties.Upright);
			info.VerticalAlignment = JSONImportHelper.HtValue<DevExpress.XtraRichEdit.Model.VerticalAlignment>(source, JSONTextBoxProperties.VerticalAlignment);
			// Every margin key must be present, since HtValue<int> on a missing key unboxes null
			// and throws.
			info.LeftMargin = JSONImportHelper.HtValue<int>(source, JSONTextBoxProperties.LeftMargin);
			info.RightMargin = JSONImportHelper.HtValue<int>(source, JSONTextBoxProperties.RightMargin);
			info.TopMargin = JSONImportHelper.HtValue<int>(source, JSONTextBoxProperties.TopMargin);
			info.BottomMargin = JSONImportHelper.HtValue<int>(source, JSONTextBoxProperties.BottomMargin);
			props.ReplaceInfo(info, TextBoxPropertiesChangeActionsCalculator.CalculateChangeActions(TextBoxPropertiesChangeType.BatchUpdate));
		}
	}
}
