// Stand-in for the rich-edit engine's pictures and floating objects: inline picture runs, anchor runs of
// floating pictures and text boxes with their position, wrapping, size, shape and text box settings.
using System.Drawing;
using DevExpress.Office.Utils;

namespace DevExpress.XtraRichEdit.Model {
	public enum FloatingObjectTextWrapType { None, TopAndBottom, Tight, Through, Square, Inline }
	public enum FloatingObjectTextWrapSide { Both, Left, Right, Largest }
	public enum FloatingObjectHorizontalPositionType { Page, Character, Column, Margin, LeftMargin, RightMargin, InsideMargin, OutsideMargin }
	public enum FloatingObjectHorizontalPositionAlignment { None, Left, Center, Right, Inside, Outside }
	public enum FloatingObjectVerticalPositionType { Page, Line, Paragraph, Margin, TopMargin, BottomMargin, InsideMargin, OutsideMargin }
	public enum FloatingObjectVerticalPositionAlignment { None, Top, Center, Bottom, Inside, Outside, Inline }
	public enum FloatingObjectRelativeFromHorizontal { Margin, Page, LeftMargin, RightMargin, InsideMargin, OutsideMargin }
	public enum FloatingObjectRelativeFromVertical { Margin, Page, TopMargin, BottomMargin, InsideMargin, OutsideMargin }
	/// <summary>An object whose size is its original size times a scale.</summary>
	public interface IRectangularScalableObject {
		void UpdateScale(float scaleX, float scaleY);
	}
	public static class ScalableObjectUtilss {
		public static void UpdateScale(IRectangularScalableObject obj, float scaleX, float scaleY) {
			obj.UpdateScale(scaleX, scaleY);
		}
	}
	public partial class InlinePictureRun : TextRunBase, IRectangularScalableObject {
		public InlinePictureRun(Paragraph paragraph, OfficeImage image) : base(paragraph) {
			Image = image;
			ScaleX = ScaleY = 1f;
		}
		public OfficeImage Image { get; private set; }
		public bool LockAspectRatio { get; set; } = true;
		public Size OriginalSize { get { return Image != null ? Image.Size : Size.Empty; } }
		public float ScaleX { get; private set; }
		public float ScaleY { get; private set; }
		public SizeF CalculateScale() { return new SizeF(ScaleX, ScaleY); }
		public void UpdateScale(float scaleX, float scaleY) {
			ScaleX = scaleX;
			ScaleY = scaleY;
		}
	}
	/// <summary>Where a floating object sits and how text wraps round it.</summary>
	public class FloatingObjectInfo {
		public bool AllowOverlap { get; set; } = true;
		public bool Hidden { get; set; }
		public bool LayoutInTableCell { get; set; } = true;
		public bool Locked { get; set; }
		public bool IsBehindDoc { get; set; }
		public int LeftDistance { get; set; }
		public int RightDistance { get; set; }
		public int TopDistance { get; set; }
		public int BottomDistance { get; set; }
		public int ZOrder { get; set; }
		public FloatingObjectTextWrapType TextWrapType { get; set; }
		public FloatingObjectTextWrapSide TextWrapSide { get; set; }
		public FloatingObjectHorizontalPositionType HorizontalPositionType { get; set; } = FloatingObjectHorizontalPositionType.Column;
		public FloatingObjectHorizontalPositionAlignment HorizontalPositionAlignment { get; set; }
		public FloatingObjectVerticalPositionType VerticalPositionType { get; set; } = FloatingObjectVerticalPositionType.Paragraph;
		public FloatingObjectVerticalPositionAlignment VerticalPositionAlignment { get; set; }
		public Point Offset { get; set; }
		public Point PercentOffset { get; set; }
		public int OffsetX { get { return Offset.X; } }
		public int OffsetY { get { return Offset.Y; } }
		public int PercentOffsetX { get { return PercentOffset.X; } }
		public int PercentOffsetY { get { return PercentOffset.Y; } }
	}
	public class FloatingObjectRelativeWidth {
		public FloatingObjectRelativeWidth(FloatingObjectRelativeFromHorizontal from, int width) {
			From = from;
			Width = width;
		}
		public FloatingObjectRelativeFromHorizontal From { get; private set; }
		public int Width { get; private set; }
	}
	public class FloatingObjectRelativeHeight {
		public FloatingObjectRelativeHeight(FloatingObjectRelativeFromVertical from, int height) {
			From = from;
			Height = height;
		}
		public FloatingObjectRelativeFromVertical From { get; private set; }
		public int Height { get; private set; }
	}
	public class FloatingObjectFormattingOptions {
		public bool UseRelativeWidth { get; set; }
		public bool UseRelativeHeight { get; set; }
	}
	/// <summary>A floating object's settings: position and wrapping, size, relative size and aspect lock.</summary>
	public class FloatingObjectFormatting : FloatingObjectInfo {
		public Size ActualSize { get; set; }
		public FloatingObjectRelativeWidth RelativeWidth { get; set; } = new FloatingObjectRelativeWidth(FloatingObjectRelativeFromHorizontal.Page, 0);
		public FloatingObjectRelativeHeight RelativeHeight { get; set; } = new FloatingObjectRelativeHeight(FloatingObjectRelativeFromVertical.Page, 0);
		public bool LockAspectRatio { get; set; }
		public FloatingObjectFormattingOptions Options { get; private set; } = new FloatingObjectFormattingOptions();
		public FloatingObjectFormatting Clone() {
			FloatingObjectFormatting result = (FloatingObjectFormatting)MemberwiseClone();
			result.Options = new FloatingObjectFormattingOptions { UseRelativeWidth = Options.UseRelativeWidth, UseRelativeHeight = Options.UseRelativeHeight };
			return result;
		}
	}
	public class FloatingObjectProperties {
		public FloatingObjectFormatting Info { get; private set; } = new FloatingObjectFormatting();
		public FloatingObjectFormatting GetInfoForModification() { return Info.Clone(); }
		/// <summary>
		/// The changeActions argument is ignored in this stub: the new info replaces the old at
		/// once and nothing is notified or laid out again, whereas the rich-edit engine acts on
		/// these flags when the info is replaced.
		/// </summary>
		public void ReplaceInfo(FloatingObjectFormatting info, DocumentModelChangeActions changeActions) { Info = info; }
		/// <summary>Brackets a batch of changes; the stand-in applies each at once.</summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
		public bool AllowOverlap { get { return Info.AllowOverlap; } set { Info.AllowOverlap = value; } }
		public bool Hidden { get { return Info.Hidden; } set { Info.Hidden = value; } }
		public bool LayoutInTableCell { get { return Info.LayoutInTableCell; } set { Info.LayoutInTableCell = value; } }
		public bool Locked { get { return Info.Locked; } set { Info.Locked = value; } }
		public bool IsBehindDoc { get { return Info.IsBehindDoc; } set { Info.IsBehindDoc = value; } }
		public int LeftDistance { get { return Info.LeftDistance; } set { Info.LeftDistance = value; } }
		public int RightDistance { get { return Info.RightDistance; } set { Info.RightDistance = value; } }
		public int TopDistance { get { return Info.TopDistance; } set { Info.TopDistance = value; } }
		public int BottomDistance { get { return Info.BottomDistance; } set { Info.BottomDistance = value; } }
		public int ZOrder { get { return Info.ZOrder; } set { Info.ZOrder = value; } }
		public FloatingObjectTextWrapType TextWrapType { get { return Info.TextWrapType; } set { Info.TextWrapType = value; } }
		public FloatingObjectTextWrapSide TextWrapSide { get { return Info.TextWrapSide; } set { Info.TextWrapSide = value; } }
		public FloatingObjectHorizontalPositionType HorizontalPositionType { get { return Info.HorizontalPositionType; } set { Info.HorizontalPositionType = value; } }
		public FloatingObjectHorizontalPositionAlignment HorizontalPositionAlignment { get { return Info.HorizontalPositionAlignment; } set { Info.HorizontalPositionAlignment = value; } }
		public FloatingObjectVerticalPositionType VerticalPositionType { get { return Info.VerticalPositionType; } set { Info.VerticalPositionType = value; } }
		public FloatingObjectVerticalPositionAlignment VerticalPositionAlignment { get { return Info.VerticalPositionAlignment; } set { Info.VerticalPositionAlignment = value; } }
		public Point Offset { get { return Info.Offset; } set { Info.Offset = value; } }
		public Point PercentOffset { get { return Info.PercentOffset; } set { Info.PercentOffset = value; } }
		public int OffsetX { get { return Info.OffsetX; } }
		public int OffsetY { get { return Info.OffsetY; } }
		public int PercentOffsetX { get { return Info.PercentOffsetX; } }
		public int PercentOffsetY { get { return Info.PercentOffsetY; } }
		public bool LockAspectRatio { get { return Info.LockAspectRatio; } set { Info.LockAspectRatio = value; } }
		public Size ActualSize { get { return Info.ActualSize; } }
		public int ActualWidth { get { return Info.ActualSize.Width; } set { Info.ActualSize = new Size(value, Info.ActualSize.Height); } }
		public int ActualHeight { get { return Info.ActualSize.Height; } set { Info.ActualSize = new Size(Info.ActualSize.Width, value); } }
		public FloatingObjectRelativeWidth RelativeWidth { get { return Info.RelativeWidth; } set { Info.RelativeWidth = value; } }
		public FloatingObjectRelativeHeight RelativeHeight { get { return Info.RelativeHeight; } set { Info.RelativeHeight = value; } }
		public bool UseRelativeWidth { get { return Info.Options.UseRelativeWidth; } }
		public bool UseRelativeHeight { get { return Info.Options.UseRelativeHeight; } }
	}
	public class ShapeFormatting {
		public Color FillColor { get; set; }
		public Color OutlineColor { get; set; }
		public int OutlineWidth { get; set; }
		public ShapeFormatting Clone() { return (ShapeFormatting)MemberwiseClone(); }
	}
	public class Shape {
		ShapeFormatting info = new ShapeFormatting();
		public Color FillColor { get { return info.FillColor; } set { info.FillColor = value; } }
		public Color OutlineColor { get { return info.OutlineColor; } set { info.OutlineColor = value; } }
		public int OutlineWidth { get { return info.OutlineWidth; } set { info.OutlineWidth = value; } }
		/// <summary>Rotation in degrees.</summary>
		public int Rotation { get; set; }
		public ShapeFormatting GetInfoForModification() { return info.Clone(); }
		/// <summary>
		/// As in FloatingObjectProperties.ReplaceInfo, changeActions is ignored in this stub and
		/// the new info is only stored.
		/// </summary>
		public void ReplaceInfo(ShapeFormatting newInfo, DocumentModelChangeActions changeActions) { info = newInfo; }
	}
	public class TextBoxFormatting {
		public bool ResizeShapeToFitText { get; set; }
		public bool Upright { get; set; }
		public VerticalAlignment VerticalAlignment { get; set; }
		public bool WrapText { get; set; } = true;
		public int LeftMargin { get; set; } = 144;
		public int RightMargin { get; set; } = 144;
		public int TopMargin { get; set; } = 72;
		public int BottomMargin { get; set; } = 72;
		public TextBoxFormatting Clone() { return (TextBoxFormatting)MemberwiseClone(); }
	}
	public class TextBoxProperties {
		TextBoxFormatting info = new TextBoxFormatting();
		public bool ResizeShapeToFitText { get { return info.ResizeShapeToFitText; } set { info.ResizeShapeToFitText = value; } }
		public bool Upright { get { return info.Upright; } set { info.Upright = value; } }
		public VerticalAlignment VerticalAlignment { get { return info.VerticalAlignment; } set { info.VerticalAlignment = value; } }
		public bool WrapText { get { return info.WrapText; } set { info.WrapText = value; } }
		public int LeftMargin { get { return info.LeftMargin; } set { info.LeftMargin = value; } }
		public int RightMargin { get { return info.RightMargin; } set { info.RightMargin = value; } }
		public int TopMargin { get { return info.TopMargin; } set { info.TopMargin = value; } }
		public int BottomMargin { get { return info.BottomMargin; } set { info.BottomMargin = value; } }
		public TextBoxFormatting GetInfoForModification() { return info.Clone(); }
		/// <summary>
		/// As in FloatingObjectProperties.ReplaceInfo, changeActions is ignored in this stub and
		/// the new info is only stored.
		/// </summary>
		public void ReplaceInfo(TextBoxFormatting newInfo, DocumentModelChangeActions changeActions) { info = newInfo; }
	}
	public abstract class FloatingObjectContent {
		protected FloatingObjectContent(FloatingObjectAnchorRun run) {
			Run = run;
		}
		public FloatingObjectAnchorRun Run { get; private set; }
	}
	public class PictureFloatingObjectContent : FloatingObjectContent {
		public PictureFloatingObjectContent(FloatingObjectAnchorRun run, OfficeImage image) : base(run) {
			Image = image;
		}
		public OfficeImage Image { get; private set; }
		public Size OriginalSize { get { return Image != null ? Image.Size : Size.Empty; } }
	}
	public class TextBoxFloatingObjectContent : FloatingObjectContent {
		public TextBoxFloatingObjectContent(FloatingObjectAnchorRun run, TextBoxContentType textBox) : base(run) {
			TextBox = textBox;
			TextBoxProperties = new TextBoxProperties();
		}
		public TextBoxContentType TextBox { get; private set; }
		public TextBoxProperties TextBoxProperties { get; private set; }
	}
	/// <summary>The run a floating picture or text box is anchored to.</summary>
	public class FloatingObjectAnchorRun : TextRunBase, IRectangularScalableObject {
		public FloatingObjectAnchorRun(Paragraph paragraph) : base(paragraph) {
			Shape = new Shape();
			FloatingObjectProperties = new FloatingObjectProperties();
			ScaleX = ScaleY = 1f;
		}
		public FloatingObjectContent Content { get; private set; }
		public FloatingObjectAnchorRun FloatingObject { get { return this; } }
		public Shape Shape { get; private set; }
		public FloatingObjectProperties FloatingObjectProperties { get; private set; }
		public float ScaleX { get; private set; }
		public float ScaleY { get; private set; }
		public void SetContent(FloatingObjectContent content) { Content = content; }
		public SizeF CalculateScale() { return new SizeF(ScaleX, ScaleY); }
		public void UpdateScale(float scaleX, float scaleY) {
			ScaleX = scaleX;
			ScaleY = scaleY;
		}
	}
}
