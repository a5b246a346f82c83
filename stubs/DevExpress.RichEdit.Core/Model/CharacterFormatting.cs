// Stand-in for the rich-edit engine's character formatting: the values (CharacterFormattingInfo), the mask of the
// values set (CharacterFormattingOptions), the pair kept in the document cache (CharacterFormattingBase) and the
// properties of a run or style that refer to such a pair by index (CharacterProperties).
using System;
using System.Drawing;
using System.Globalization;

namespace DevExpress.XtraRichEdit.Model {
	public enum UnderlineType { None, Single, Dotted, Dashed, DashDotted, DashDotDotted, Double, HeavyWave, LongDashed, ThickSingle, ThickDotted, ThickDashed, ThickDashDotted, ThickDashDotDotted, ThickLongDashed, DoubleWave, Wave, DashSmallGap }
	public enum StrikeoutType { None, Single, Double }
	public enum CharacterFormattingScript { Normal, Subscript, Superscript }
	/// <summary>
	/// The document model hands out and takes colours; the stand-in keeps colours by value in the formatting.
	/// </summary>
	public interface IColorProvider {
	}
	/// <summary>The languages of a run's text.</summary>
	public class LangInfo : ModelInfo<LangInfo> {
		CultureInfo latin, bidi, eastAsia;
		public LangInfo(CultureInfo latin, CultureInfo bidi, CultureInfo eastAsia) {
			this.latin = latin;
			this.bidi = bidi;
			this.eastAsia = eastAsia;
		}
		public CultureInfo Latin { get { return latin; } }
		public CultureInfo Bidi { get { return bidi; } }
		public CultureInfo EastAsia { get { return eastAsia; } }
	}
	public class CharacterFormattingInfo : ModelInfo<CharacterFormattingInfo> {
		public string FontName { get; set; } = "Calibri";
		/// <summary>Size in half points (22 is 11 pt).</summary>
		public int DoubleFontSize { get; set; } = 22;
		public bool FontBold { get; set; }
		public bool FontItalic { get; set; }
		public StrikeoutType FontStrikeoutType { get; set; }
		public UnderlineType FontUnderlineType { get; set; }
		public bool AllCaps { get; set; }
		public bool StrikeoutWordsOnly { get; set; }
		public bool UnderlineWordsOnly { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color UnderlineColor { get; set; }
		public Color StrikeoutColor { get; set; }
		public CharacterFormattingScript Script { get; set; }
		public bool Hidden { get; set; }
		public LangInfo LangInfo { get; set; } = new LangInfo(null, null, null);
		public bool NoProof { get; set; }
	}
	public class CharacterFormattingOptions : ModelInfo<CharacterFormattingOptions> {
		/// <summary>One flag per value: "Use" and the value's name.</summary>
		[Flags]
		public enum Mask {
			UseNone = 0,
			UseFontName = 1 << 0,
			UseDoubleFontSize = 1 << 1,
			UseFontBold = 1 << 2,
			UseFontItalic = 1 << 3,
			UseFontStrikeoutType = 1 << 4,
			UseFontUnderlineType = 1 << 5,
			UseAllCaps = 1 << 6,
			UseStrikeoutWordsOnly = 1 << 7,
			UseFontUnicodeRanges = 1 << 8,
			UseUnderlineWordsOnly = 1 << 9,
			UseForeColor = 1 << 10,
			UseBackColor = 1 << 11,
			UseUnderlineColor = 1 << 12,
			UseStrikeoutColor = 1 << 13,
			UseScript = 1 << 14,
			UseHidden = 1 << 15,
			UseLangInfo = 1 << 16,
			UseNoProof = 1 << 17,
			UseAll = (1 << 18) - 1
		}
		public CharacterFormattingOptions() { }
		public CharacterFormattingOptions(Mask value) {
			Value = value;
		}
		public Mask Value { get; set; }
	}
	/// <summary>
	/// A value and mask pair, held by their indices in the document cache.
	/// </summary>
	public class CharacterFormattingBase : FormattingBase<CharacterFormattingInfo, CharacterFormattingOptions, CharacterFormattingBase> {
		public CharacterFormattingBase(PieceTable pieceTable, DocumentModel documentModel, int formattingInfoIndex, int formattingOptionsIndex)
			: base(pieceTable, documentModel, formattingInfoIndex, formattingOptionsIndex) {
		}
		protected override UniqueItemsCache<CharacterFormattingInfo> InfoCache { get { return DocumentModel.Cache.CharacterFormattingInfoCache; } }
		protected override UniqueItemsCache<CharacterFormattingOptions> OptionsCache { get { return DocumentModel.Cache.CharacterFormattingOptionsCache; } }
		public CharacterFormattingOptions.Mask UseValue { get { return Options.Value; } }
		public override CharacterFormattingBase Clone() {
			return new CharacterFormattingBase(PieceTable, DocumentModel, InfoIndex, OptionsIndex);
		}
	}
	/// <summary>
	/// A run's or style's character formatting: an index into the document's character formatting cache.
	/// Setting a value stores a new pair with the value's flag set.
	/// </summary>
	public class CharacterProperties : IndexBasedProperties<CharacterFormattingBase> {
		public CharacterProperties(DocumentModel documentModel) : base(documentModel) { }
		protected override UniqueItemsCache<CharacterFormattingBase> Cache { get { return DocumentModel.Cache.CharacterFormattingCache; } }
		public CharacterFormattingOptions.Mask UseValue { get { return Info.UseValue; } }
		public string FontName { get { return Info.Info.FontName; } set { SetValue(i => i.FontName = value, CharacterFormattingOptions.Mask.UseFontName); } }
		public int DoubleFontSize { get { return Info.Info.DoubleFontSize; } set { SetValue(i => i.DoubleFontSize = value, CharacterFormattingOptions.Mask.UseDoubleFontSize); } }
		public bool FontBold { get { return Info.Info.FontBold; } set { SetValue(i => i.FontBold = value, CharacterFormattingOptions.Mask.UseFontBold); } }
		public bool FontItalic { get { return Info.Info.FontItalic; } set { SetValue(i => i.FontItalic = value, CharacterFormattingOptions.Mask.UseFontItalic); } }
		public bool AllCaps { get { return Info.Info.AllCaps; } set { SetValue(i => i.AllCaps = value, CharacterFormattingOptions.Mask.UseAllCaps); } }
		public Color ForeColor { get { return Info.Info.ForeColor; } set { SetValue(i => i.ForeColor = value, CharacterFormattingOptions.Mask.UseForeColor); } }
		protected override CharacterFormattingBase CopyToThisDocument(CharacterFormattingBase source) {
			CharacterFormattingBase result = new CharacterFormattingBase(null, DocumentModel, 0, 0);
			result.ReplaceInfo(source.Info.Clone(), source.Options.Clone());
			return result;
		}
		internal void SetValue(Action<CharacterFormattingInfo> change, CharacterFormattingOptions.Mask flag) {
			CharacterFormattingBase formatting = GetInfoForModification();
			CharacterFormattingInfo info = formatting.GetInfoForModification();
			change(info);
			CharacterFormattingOptions options = formatting.GetOptionsForModification();
			options.Value |= flag;
			formatting.ReplaceInfo(info, options);
			ReplaceInfo(formatting, DocumentModelChangeActions.Redraw);
		}
	}
}
