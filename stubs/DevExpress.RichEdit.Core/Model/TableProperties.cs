// Stand-in for the rich-edit engine's table, row and cell properties: widths, heights, margins, borders and the
// general and floating settings, each group with the mask of the values set.
using System;
using System.Drawing;

namespace DevExpress.XtraRichEdit.Model {
	public enum WidthUnitType { Nil, Auto, FiftiethsOfPercent, ModelUnits }
	public enum HeightUnitType { Minimum, Auto, Exact }
	public enum TableLayoutType { Autofit, Fixed }
	public enum TableRowAlignment { Left, Center, Right, Both, Distribute, NumTab }
	public enum HorizontalAlignMode { None, Center, Inside, Left, Outside, Right }
	public enum VerticalAlignMode { None, Bottom, Center, Inline, Inside, Outside, Top }
	public enum HorizontalAnchorTypes { Column, Margin, Page }
	public enum VerticalAnchorTypes { Margin, Page, Paragraph }
	public enum TextWrapping { Never, Around }
	public enum MergingState { None, Continue, Restart }
	public enum TextDirection { LeftToRightTopToBottom, TopToBottomRightToLeft, BottomToTopLeftToRight, LeftToRightTopToBottomRotated, TopToBottomRightToLeftRotated, TopToBottomLeftToRightRotated }
	public enum VerticalAlignment { Top, Both, Center, Bottom }
	public enum ShadingPattern { Clear, Solid, Pct10, Pct25, Pct50, Pct75, HorzStripe, VertStripe, DiagCross, Nil }
	[Flags]
	public enum TableLookTypes { None = 0, ApplyFirstRow = 0x20, ApplyLastRow = 0x40, ApplyFirstColumn = 0x80, ApplyLastColumn = 0x100, DoNotApplyRowBanding = 0x200, DoNotApplyColumnBanding = 0x400 }
	public class WidthUnit {
		public WidthUnitType Type { get; set; }
		public int Value { get; set; }
		public void CopyFrom(WidthUnit source) {
			Type = source.Type;
			Value = source.Value;
		}
	}
	public class HeightUnit {
		public HeightUnitType Type { get; set; }
		public int Value { get; set; }
		public void CopyFrom(HeightUnit source) {
			Type = source.Type;
			Value = source.Value;
		}
	}
	public class CellMargins {
		public WidthUnit Top { get; } = new WidthUnit();
		public WidthUnit Right { get; } = new WidthUnit();
		public WidthUnit Bottom { get; } = new WidthUnit();
		public WidthUnit Left { get; } = new WidthUnit();
		public void CopyFrom(CellMargins source) {
			Top.CopyFrom(source.Top);
			Right.CopyFrom(source.Right);
			Bottom.CopyFrom(source.Bottom);
			Left.CopyFrom(source.Left);
		}
	}
	/// <summary>A border of a table or cell; a change marks the border as set in its owner's mask.</summary>
	public class BorderBase {
		readonly Action changed;
		BorderLineStyle style;
		Color color;
		int width, offset;
		bool frame, shadow;
		public BorderBase(Action changed) {
			this.changed = changed ?? delegate { };
		}
		public BorderLineStyle Style { get { return style; } set { style = value; changed(); } }
		public Color Color { get { return color; } set { color = value; changed(); } }
		public int Width { get { return width; } set { width = value; changed(); } }
		public int Offset { get { return offset; } set { offset = value; changed(); } }
		public bool Frame { get { return frame; } set { frame = value; changed(); } }
		public bool Shadow { get { return shadow; } set { shadow = value; changed(); } }
		/// <summary>The stand-in keeps colours by value, so a colour's index is its ARGB value.</summary>
		public int ColorIndex { get { return color.ToArgb(); } }
		public void CopyFrom(BorderInfo source) {
			style = source.Style; color = source.Color; width = source.Width; offset = source.Offset; frame = source.Frame; shadow = source.Shadow;
			changed();
		}
		public void CopyFrom(BorderBase source) {
			style = source.style; color = source.color; width = source.width; offset = source.offset; frame = source.frame; shadow = source.shadow;
			changed();
		}
	}
	public class BordersBase {
		public BordersBase(Func<string, Action> changedFor) {
			TopBorder = new BorderBase(changedFor("Top"));
			RightBorder = new BorderBase(changedFor("Right"));
			BottomBorder = new BorderBase(changedFor("Bottom"));
			LeftBorder = new BorderBase(changedFor("Left"));
			InsideHorizontalBorder = new BorderBase(changedFor("InsideHorizontal"));
			InsideVerticalBorder = new BorderBase(changedFor("InsideVertical"));
		}
		public BorderBase TopBorder { get; private set; }
		public BorderBase RightBorder { get; private set; }
		public BorderBase BottomBorder { get; private set; }
		public BorderBase LeftBorder { get; private set; }
		public BorderBase InsideHorizontalBorder { get; private set; }
		public BorderBase InsideVerticalBorder { get; private set; }
		public void CopyFrom(BordersBase source) {
			TopBorder.CopyFrom(source.TopBorder); RightBorder.CopyFrom(source.RightBorder); BottomBorder.CopyFrom(source.BottomBorder);
			LeftBorder.CopyFrom(source.LeftBorder); InsideHorizontalBorder.CopyFrom(source.InsideHorizontalBorder); InsideVerticalBorder.CopyFrom(source.InsideVerticalBorder);
		}
	}
	public class TableBorders : BordersBase {
		public TableBorders(Func<string, Action> changedFor) : base(changedFor) { }
	}
	public class TableCellBorders : BordersBase {
		public TableCellBorders(Func<string, Action> changedFor) : base(changedFor) { }
	}
	/// <summary>A mask of the values set in a property group; "Use" and the value's name.</summary>
	public abstract class PropertiesOptions<TMask> where TMask : struct {
		protected PropertiesOptions(TMask value) {
			Value = value;
		}
		public TMask Value { get; set; }
	}
	/// <summary>A property group that keeps its mask and marks a value as set when it changes.</summary>
	public abstract class PropertiesWithMask<TMask, TOptions> where TMask : struct where TOptions : PropertiesOptions<TMask> {
		protected TOptions options;
		public TMask UseValue { get { return options.Value; } }
		public abstract TOptions GetInfoForModification();
		public void ReplaceInfo(TOptions newOptions, DocumentModelChangeActions changeActions) {
			options = newOptions;
		}
		protected internal Action Use(string name) {
			return () => options.Value = (TMask)Enum.ToObject(typeof(TMask), Convert.ToInt64(options.Value) | Convert.ToInt64(Enum.Parse(typeof(TMask), "Use" + name)));
		}
		protected T Set<T>(ref T field, T value, string name) {
			field = value;
			Use(name)();
			return value;
		}
	}
	public class TablePropertiesOptions : PropertiesOptions<TablePropertiesOptions.Mask> {
		[Flags]
		public enum Mask { UseNone = 0, UseLeftMargin = 1, UseRightMargin = 2, UseTopMargin = 4, UseBottomMargin = 8, UseCellSpacing = 0x10, UseTableIndent = 0x20, UseTableLayout = 0x40, UsePreferredWidth = 0x100, UseTableStyleColBandSize = 0x200, UseTableStyleRowBandSize = 0x400, UseIsTableOverlap = 0x800, UseFloatingPosition = 0x1000, UseLeftBorder = 0x2000, UseRightBorder = 0x4000, UseTopBorder = 0x8000, UseBottomBorder = 0x10000, UseInsideHorizontalBorder = 0x20000, UseInsideVerticalBorder = 0x40000, UseBackgroundColor = 0x80000, UseTableAlignment = 0x100000, UseAvoidDoubleBorders = 0x200000, UseAll = 0x3FFFFF }
		public TablePropertiesOptions(Mask value) : base(value) { }
	}
	public class TableGeneralSettings {
		readonly Action<string> used;
		int colBandSize = 1, rowBandSize = 1;
		bool isTableOverlap = true, avoidDoubleBorders;
		TableLayoutType layout;
		TableRowAlignment alignment;
		Color backgroundColor;
		public TableGeneralSettings(Action<string> used) {
			this.used = used;
		}
		public int TableStyleColumnBandSize { get { return colBandSize; } set { colBandSize = value; used("TableStyleColBandSize"); } }
		public int TableStyleRowBandSize { get { return rowBandSize; } set { rowBandSize = value; used("TableStyleRowBandSize"); } }
		public bool IsTableOverlap { get { return isTableOverlap; } set { isTableOverlap = value; used("IsTableOverlap"); } }
		public bool AvoidDoubleBorders { get { return avoidDoubleBorders; } set { avoidDoubleBorders = value; used("AvoidDoubleBorders"); } }
		public TableLayoutType TableLayout { get { return layout; } set { layout = value; used("TableLayout"); } }
		public TableRowAlignment TableAlignment { get { return alignment; } set { alignment = value; used("TableAlignment"); } }
		public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; used("BackgroundColor"); } }
	}
	public class TableFloatingPosition {
		public int BottomFromText { get; set; }
		public int LeftFromText { get; set; }
		public int TopFromText { get; set; }
		public int RightFromText { get; set; }
		public int TableHorizontalPosition { get; set; }
		public int TableVerticalPosition { get; set; }
		public HorizontalAlignMode HorizontalAlign { get; set; }
		public VerticalAlignMode VerticalAlign { get; set; }
		public HorizontalAnchorTypes HorizontalAnchor { get; set; }
		public VerticalAnchorTypes VerticalAnchor { get; set; }
		public TextWrapping TextWrapping { get; set; }
		public TableFloatingPosition Clone() { return (TableFloatingPosition)MemberwiseClone(); }
	}
	/// <summary>A table's formatting; its look (which conditional styles apply) belongs to the table alone and is no part of the mask.</summary>
	public class TableProperties : PropertiesWithMask<TablePropertiesOptions.Mask, TablePropertiesOptions> {
		TableLookTypes tableLook;
		public TableProperties(PieceTable pieceTable) {
			options = new TablePropertiesOptions(TablePropertiesOptions.Mask.UseNone);
			Borders = new TableBorders(name => Use(name + "Border"));
			GeneralSettings = new TableGeneralSettings(name => Use(name)());
		}
		public CellMargins CellMargins { get; } = new CellMargins();
		public WidthUnit CellSpacing { get; } = new WidthUnit();
		public WidthUnit TableIndent { get; } = new WidthUnit();
		public WidthUnit PreferredWidth { get; } = new WidthUnit();
		public TableBorders Borders { get; private set; }
		public TableGeneralSettings GeneralSettings { get; private set; }
		public TableFloatingPosition FloatingPosition { get; private set; } = new TableFloatingPosition();
		public int TableStyleColBandSize { get { return GeneralSettings.TableStyleColumnBandSize; } }
		public int TableStyleRowBandSize { get { return GeneralSettings.TableStyleRowBandSize; } }
		public bool IsTableOverlap { get { return GeneralSettings.IsTableOverlap; } }
		public bool AvoidDoubleBorders { get { return GeneralSettings.AvoidDoubleBorders; } }
		public TableLayoutType TableLayout { get { return GeneralSettings.TableLayout; } }
		public TableRowAlignment TableAlignment { get { return GeneralSettings.TableAlignment; } }
		public TableLookTypes TableLook { get { return tableLook; } set { tableLook = value; } }
		public override TablePropertiesOptions GetInfoForModification() {
			return new TablePropertiesOptions(options.Value);
		}
		public void CopyFrom(TableProperties source) {
			CellMargins.CopyFrom(source.CellMargins); CellSpacing.CopyFrom(source.CellSpacing); TableIndent.CopyFrom(source.TableIndent); PreferredWidth.CopyFrom(source.PreferredWidth);
			Borders.CopyFrom(source.Borders);
			GeneralSettings.TableStyleColumnBandSize = source.TableStyleColBandSize; GeneralSettings.TableStyleRowBandSize = source.TableStyleRowBandSize;
			GeneralSettings.IsTableOverlap = source.IsTableOverlap; GeneralSettings.AvoidDoubleBorders = source.AvoidDoubleBorders;
			GeneralSettings.TableLayout = source.TableLayout; GeneralSettings.TableAlignment = source.TableAlignment; GeneralSettings.BackgroundColor = source.GeneralSettings.BackgroundColor;
			FloatingPosition = source.FloatingPosition.Clone();
			tableLook = source.tableLook;
			options = source.GetInfoForModification();
		}
	}
	public class TableRowPropertiesOptions : PropertiesOptions<TableRowPropertiesOptions.Mask> {
		[Flags]
		public enum Mask { UseNone = 0, UseHeight = 1, UseCantSplit = 2, UseHideCellMark = 4, UseGridBefore = 8, UseGridAfter = 0x10, UseWidthBefore = 0x20, UseWidthAfter = 0x40, UseCellSpacing = 0x80, UseTableRowAlignment = 0x100, UseHeader = 0x200, UseDivId = 0x400, UseAll = 0x7FF }
		public TableRowPropertiesOptions(Mask value) : base(value) { }
		public bool UseCantSplit { get { return Get(Mask.UseCantSplit); } set { Set(Mask.UseCantSplit, value); } }
		public bool UseCellSpacing { get { return Get(Mask.UseCellSpacing); } set { Set(Mask.UseCellSpacing, value); } }
		public bool UseHeader { get { return Get(Mask.UseHeader); } set { Set(Mask.UseHeader, value); } }
		public bool UseHideCellMark { get { return Get(Mask.UseHideCellMark); } set { Set(Mask.UseHideCellMark, value); } }
		public bool UseTableRowAlignment { get { return Get(Mask.UseTableRowAlignment); } set { Set(Mask.UseTableRowAlignment, value); } }
		public bool UseDivId { get { return Get(Mask.UseDivId); } set { Set(Mask.UseDivId, value); } }
		bool Get(Mask flag) { return (Value & flag) != 0; }
		void Set(Mask flag, bool value) { Value = value ? Value | flag : Value & ~flag; }
	}
	public enum TableRowChangeType { None, BatchUpdate, CantSplit, CellSpacingType, Header, HideCellMark, TableRowAlignment, TableRowDivId }
	public class TableRowProperties : PropertiesWithMask<TableRowPropertiesOptions.Mask, TableRowPropertiesOptions> {
		int gridBefore, gridAfter, divId;
		bool header, hideCellMark, cantSplit;
		TableRowAlignment alignment;
		public TableRowProperties(PieceTable pieceTable) {
			options = new TableRowPropertiesOptions(TableRowPropertiesOptions.Mask.UseNone);
		}
		public HeightUnit Height { get; } = new HeightUnit();
		public WidthUnit WidthBefore { get; } = new WidthUnit();
		public WidthUnit WidthAfter { get; } = new WidthUnit();
		public WidthUnit CellSpacing { get; } = new WidthUnit();
		public int GridBefore { get { return gridBefore; } set { Set(ref gridBefore, value, "GridBefore"); } }
		public int GridAfter { get { return gridAfter; } set { Set(ref gridAfter, value, "GridAfter"); } }
		public bool Header { get { return header; } set { Set(ref header, value, "Header"); } }
		public bool HideCellMark { get { return hideCellMark; } set { Set(ref hideCellMark, value, "HideCellMark"); } }
		public bool CantSplit { get { return cantSplit; } set { Set(ref cantSplit, value, "CantSplit"); } }
		public TableRowAlignment TableRowAlignment { get { return alignment; } set { Set(ref alignment, value, "TableRowAlignment"); } }
		public int DivId { get { return divId; } set { Set(ref divId, value, "DivId"); } }
		public override TableRowPropertiesOptions GetInfoForModification() {
			return new TableRowPropertiesOptions(options.Value);
		}
		public void CopyFrom(TableRowProperties source) {
			Height.CopyFrom(source.Height); WidthBefore.CopyFrom(source.WidthBefore); WidthAfter.CopyFrom(source.WidthAfter); CellSpacing.CopyFrom(source.CellSpacing);
			gridBefore = source.gridBefore; gridAfter = source.gridAfter; divId = source.divId; header = source.header; hideCellMark = source.hideCellMark; cantSplit = source.cantSplit; alignment = source.alignment;
			options = source.GetInfoForModification();
		}
	}
	public class TableCellPropertiesOptions : PropertiesOptions<TableCellPropertiesOptions.Mask> {
		[Flags]
		public enum Mask { UseNone = 0, UsePreferredWidth = 1, UseHideCellMark = 2, UseNoWrap = 4, UseFitText = 8, UseLeftMargin = 0x10, UseRightMargin = 0x20, UseTopMargin = 0x40, UseBottomMargin = 0x80, UseTextDirection = 0x100, UseVerticalAlignment = 0x200, UseCellConditionalFormatting = 0x400, UseLeftBorder = 0x800, UseRightBorder = 0x1000, UseTopBorder = 0x2000, UseBottomBorder = 0x4000, UseInsideHorizontalBorder = 0x8000, UseInsideVerticalBorder = 0x10000, UseBackgroundColor = 0x20000, UseForegroundColor = 0x40000, UseShading = 0x80000, UseAll = 0xFFFFF }
		public TableCellPropertiesOptions(Mask value) : base(value) { }
	}
	/// <summary>A cell's formatting; its column span and vertical merging belong to the cell alone and are no part of the mask.</summary>
	public class TableCellProperties : PropertiesWithMask<TableCellPropertiesOptions.Mask, TableCellPropertiesOptions> {
		bool hideCellMark, noWrap, fitText;
		int columnSpan = 1;
		TextDirection textDirection;
		VerticalAlignment verticalAlignment;
		MergingState verticalMerging;
		Color backgroundColor, foregroundColor;
		ShadingPattern shading;
		public TableCellProperties(PieceTable pieceTable) {
			options = new TableCellPropertiesOptions(TableCellPropertiesOptions.Mask.UseNone);
			Borders = new TableCellBorders(name => Use(name + "Border"));
		}
		public CellMargins CellMargins { get; } = new CellMargins();
		public WidthUnit PreferredWidth { get; } = new WidthUnit();
		public TableCellBorders Borders { get; private set; }
		public bool HideCellMark { get { return hideCellMark; } set { Set(ref hideCellMark, value, "HideCellMark"); } }
		public bool NoWrap { get { return noWrap; } set { Set(ref noWrap, value, "NoWrap"); } }
		public bool FitText { get { return fitText; } set { Set(ref fitText, value, "FitText"); } }
		public int ColumnSpan { get { return columnSpan; } set { columnSpan = value; } }
		public TextDirection TextDirection { get { return textDirection; } set { Set(ref textDirection, value, "TextDirection"); } }
		public VerticalAlignment VerticalAlignment { get { return verticalAlignment; } set { Set(ref verticalAlignment, value, "VerticalAlignment"); } }
		public MergingState VerticalMerging { get { return verticalMerging; } set { verticalMerging = value; } }
		public Color BackgroundColor { get { return backgroundColor; } set { Set(ref backgroundColor, value, "BackgroundColor"); } }
		public Color ForegroundColor { get { return foregroundColor; } set { Set(ref foregroundColor, value, "ForegroundColor"); } }
		public ShadingPattern ShadingPattern { get { return shading; } set { Set(ref shading, value, "Shading"); } }
		public override TableCellPropertiesOptions GetInfoForModification() {
			return new TableCellPropertiesOptions(options.Value);
		}
		public void CopyFrom(TableCellProperties source) {
			CellMargins.CopyFrom(source.CellMargins); PreferredWidth.CopyFrom(source.PreferredWidth); Borders.CopyFrom(source.Borders);
			hideCellMark = source.hideCellMark; noWrap = source.noWrap; fitText = source.fitText; columnSpan = source.columnSpan; textDirection = source.textDirection;
			verticalAlignment = source.verticalAlignment; verticalMerging = source.verticalMerging; backgroundColor = source.backgroundColor; foregroundColor = source.foregroundColor; shading = source.shading;
			options = source.GetInfoForModification();
		}
	}
}
