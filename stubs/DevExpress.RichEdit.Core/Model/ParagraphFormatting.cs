// Stand-in for the rich-edit engine's paragraph formatting (values, mask, cached pair, paragraph properties),
// paragraph borders and tab stops.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraRichEdit.Model {
	public enum ParagraphAlignment { Left, Right, Center, Justify }
	public enum ParagraphFirstLineIndent { None, Indented, Hanging }
	public enum ParagraphLineSpacing { Single, Sesquialteral, Double, Multiple, Exactly, AtLeast }
	public enum BorderLineStyle { None = 0, Single = 1, Thick = 2, Double = 3, Dotted = 4, Dashed = 5, DotDash = 6, DotDotDash = 7, Triple = 8, Wave = 9, Nil = -1 }
	/// <summary>A border line of a paragraph or a style.</summary>
	public class BorderInfo : ModelInfo<BorderInfo> {
		public BorderLineStyle Style { get; set; }
		public Color Color { get; set; }
		public int Width { get; set; }
		public int Offset { get; set; }
		public bool Frame { get; set; }
		public bool Shadow { get; set; }
	}
	public class ParagraphFormattingInfo : ModelInfo<ParagraphFormattingInfo> {
		public ParagraphAlignment Alignment { get; set; }
		public int FirstLineIndent { get; set; }
		public ParagraphFirstLineIndent FirstLineIndentType { get; set; }
		public int LeftIndent { get; set; }
		/// <summary>The multiple (for Multiple) or the height in model units (Exactly, AtLeast).</summary>
		public float LineSpacing { get; set; }
		public ParagraphLineSpacing LineSpacingType { get; set; }
		public int RightIndent { get; set; }
		public int SpacingAfter { get; set; }
		public int SpacingBefore { get; set; }
		public bool SuppressHyphenation { get; set; }
		public bool SuppressLineNumbers { get; set; }
		public bool ContextualSpacing { get; set; }
		public bool PageBreakBefore { get; set; }
		public bool BeforeAutoSpacing { get; set; }
		public bool AfterAutoSpacing { get; set; }
		public bool KeepWithNext { get; set; }
		public bool KeepLinesTogether { get; set; }
		public bool WidowOrphanControl { get; set; } = true;
		public int OutlineLevel { get; set; }
		public int DivId { get; set; }
		public Color BackColor { get; set; }
		public BorderInfo LeftBorder { get; set; } = new BorderInfo();
		public BorderInfo RightBorder { get; set; } = new BorderInfo();
		public BorderInfo TopBorder { get; set; } = new BorderInfo();
		public BorderInfo BottomBorder { get; set; } = new BorderInfo();
	}
	public class ParagraphFormattingOptions : ModelInfo<ParagraphFormattingOptions> {
		[Flags]
		public enum Mask {
			UseNone = 0,
			UseAlignment = 1 << 0,
			UseFirstLineIndent = 1 << 1,
			UseFirstLineIndentType = 1 << 2,
			UseLeftIndent = 1 << 3,
			UseLineSpacing = 1 << 4,
			UseLineSpacingType = 1 << 5,
			UseRightIndent = 1 << 6,
			UseSpacingAfter = 1 << 7,
			UseSpacingBefore = 1 << 8,
			UseSuppressHyphenation = 1 << 9,
			UseSuppressLineNumbers = 1 << 10,
			UseContextualSpacing = 1 << 11,
			UsePageBreakBefore = 1 << 12,
			UseBeforeAutoSpacing = 1 << 13,
			UseAfterAutoSpacing = 1 << 14,
			UseKeepWithNext = 1 << 15,
			UseKeepLinesTogether = 1 << 16,
			UseWidowOrphanControl = 1 << 17,
			UseOutlineLevel = 1 << 18,
			UseBackColor = 1 << 19,
			UseLeftBorder = 1 << 20,
			UseRightBorder = 1 << 21,
			UseTopBorder = 1 << 22,
			UseBottomBorder = 1 << 23,
			UseDivId = 1 << 24,
			UseAll = (1 << 25) - 1
		}
		public ParagraphFormattingOptions() { }
		public ParagraphFormattingOptions(Mask value) {
			Value = value;
		}
		public Mask Value { get; set; }
	}
	public class ParagraphFormattingBase : FormattingBase<ParagraphFormattingInfo, ParagraphFormattingOptions, ParagraphFormattingBase> {
		public ParagraphFormattingBase(PieceTable pieceTable, DocumentModel documentModel, int formattingInfoIndex, int formattingOptionsIndex)
			: base(pieceTable, documentModel, formattingInfoIndex, formattingOptionsIndex) {
		}
		protected override UniqueItemsCache<ParagraphFormattingInfo> InfoCache { get { return DocumentModel.Cache.ParagraphFormattingInfoCache; } }
		protected override UniqueItemsCache<ParagraphFormattingOptions> OptionsCache { get { return DocumentModel.Cache.ParagraphFormattingOptionsCache; } }
		public ParagraphFormattingOptions.Mask UseValue { get { return Options.Value; } }
		public override ParagraphFormattingBase Clone() {
			return new ParagraphFormattingBase(PieceTable, DocumentModel, InfoIndex, OptionsIndex);
		}
	}
	/// <summary>
	/// A paragraph's or style's paragraph formatting: an index into the document's paragraph formatting cache.
	/// </summary>
	public class ParagraphProperties : IndexBasedProperties<ParagraphFormattingBase> {
		public ParagraphProperties(DocumentModel documentModel) : base(documentModel) { }
		protected override UniqueItemsCache<ParagraphFormattingBase> Cache { get { return DocumentModel.Cache.ParagraphFormattingCache; } }
		public ParagraphFormattingOptions.Mask UseValue { get { return Info.UseValue; } }
		public ParagraphAlignment Alignment { get { return Info.Info.Alignment; } set { SetValue(i => i.Alignment = value, ParagraphFormattingOptions.Mask.UseAlignment); } }
		public int LeftIndent { get { return Info.Info.LeftIndent; } set { SetValue(i => i.LeftIndent = value, ParagraphFormattingOptions.Mask.UseLeftIndent); } }
		public int RightIndent { get { return Info.Info.RightIndent; } set { SetValue(i => i.RightIndent = value, ParagraphFormattingOptions.Mask.UseRightIndent); } }
		public int SpacingBefore { get { return Info.Info.SpacingBefore; } set { SetValue(i => i.SpacingBefore = value, ParagraphFormattingOptions.Mask.UseSpacingBefore); } }
		public int SpacingAfter { get { return Info.Info.SpacingAfter; } set { SetValue(i => i.SpacingAfter = value, ParagraphFormattingOptions.Mask.UseSpacingAfter); } }
		public float LineSpacing { get { return Info.Info.LineSpacing; } set { SetValue(i => i.LineSpacing = value, ParagraphFormattingOptions.Mask.UseLineSpacing); } }
		public ParagraphLineSpacing LineSpacingType { get { return Info.Info.LineSpacingType; } set { SetValue(i => i.LineSpacingType = value, ParagraphFormattingOptions.Mask.UseLineSpacingType); } }
		public int OutlineLevel { get { return Info.Info.OutlineLevel; } set { SetValue(i => i.OutlineLevel = value, ParagraphFormattingOptions.Mask.UseOutlineLevel); } }
		public Color BackColor { get { return Info.Info.BackColor; } set { SetValue(i => i.BackColor = value, ParagraphFormattingOptions.Mask.UseBackColor); } }
		protected override ParagraphFormattingBase CopyToThisDocument(ParagraphFormattingBase source) {
			ParagraphFormattingBase result = new ParagraphFormattingBase(null, DocumentModel, 0, 0);
			result.ReplaceInfo(source.Info.Clone(), source.Options.Clone());
			return result;
		}
		void SetValue(Action<ParagraphFormattingInfo> change, ParagraphFormattingOptions.Mask flag) {
			ParagraphFormattingBase formatting = GetInfoForModification();
			ParagraphFormattingInfo info = formatting.GetInfoForModification();
			change(info);
			ParagraphFormattingOptions options = formatting.GetOptionsForModification();
			options.Value |= flag;
			formatting.ReplaceInfo(info, options);
			ReplaceInfo(formatting, DocumentModelChangeActions.Redraw);
		}
	}
	public enum TabAlignmentType { Left, Center, Right, Decimal }
	public enum TabLeaderType { None, Dots, MiddleDots, Hyphens, Underline, ThickLine, EqualSign }
	/// <summary>A tab stop.</summary>
	public class TabInfo : ModelInfo<TabInfo> {
		public TabInfo(int position, TabAlignmentType alignment, TabLeaderType leader, bool deleted, bool isDefault) {
			Position = position;
			Alignment = alignment;
			Leader = leader;
			Deleted = deleted;
			IsDefault = isDefault;
		}
		public int Position { get; private set; }
		public TabAlignmentType Alignment { get; private set; }
		public TabLeaderType Leader { get; private set; }
		public bool Deleted { get; private set; }
		public bool IsDefault { get; private set; }
	}
	/// <summary>A set of tab stops, ordered by position; a stop at a position already set replaces it.</summary>
	public class TabFormattingInfo {
		readonly List<TabInfo> tabs = new List<TabInfo>();
		public int Count { get { return tabs.Count; } }
		public TabInfo this[int index] { get { return tabs[index]; } }
		public void Add(TabInfo tab) {
			tabs.RemoveAll(t => t.Position == tab.Position);
			int index = tabs.FindIndex(t => t.Position > tab.Position);
			tabs.Insert(index < 0 ? tabs.Count : index, tab);
		}
		public void Remove(int position) {
			tabs.RemoveAll(t => t.Position == position);
		}
		public TabFormattingInfo Clone() {
			TabFormattingInfo result = new TabFormattingInfo();
			result.tabs.AddRange(tabs);
			return result;
		}
	}
	/// <summary>A paragraph's or style's tab stops.</summary>
	public class TabProperties {
		TabFormattingInfo info = new TabFormattingInfo();
		public TabFormattingInfo Info { get { return info; } }
		public TabInfo this[int index] { get { return info[index]; } }
		public TabFormattingInfo GetInfoForModification() {
			return info.Clone();
		}
		public void SetTabs(TabFormattingInfo tabs) {
			info = tabs.Clone();
		}
	}
}
