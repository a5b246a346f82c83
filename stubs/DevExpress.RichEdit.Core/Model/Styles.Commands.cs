namespace DevExpress.XtraRichEdit.Model {
	/// <summary>What the style commands use: a style copied into another document, a link taken apart.</summary>
	public partial class CharacterStyle {
		/// <summary>
		/// Copies the style into another document (its parent first, found there by name) and gives its index
		/// there; a style of that name already there is kept.
		/// </summary>
		public int Copy(DocumentModel target) {
			int index = target.CharacterStyles.GetStyleIndexByName(StyleName);
			if(index >= 0)
				return index;
			CharacterStyle parent = Parent != null ? target.CharacterStyles[Parent.Copy(target)] : null;
			CharacterStyle copy = new CharacterStyle(target, parent, StyleName);
			copy.Primary = Primary;
			copy.HiddenCore = HiddenCore;
			copy.SemihiddenCore = SemihiddenCore;
			copy.CharacterProperties.CopyFrom(CharacterProperties);
			return target.CharacterStyles.Add(copy);
		}
	}
	public partial class ParagraphStyle {
		public int Copy(DocumentModel target) {
			int index = target.ParagraphStyles.GetStyleIndexByName(StyleName);
			if(index >= 0)
				return index;
			ParagraphStyle parent = Parent != null ? target.ParagraphStyles[Parent.Copy(target)] : null;
			ParagraphStyle copy = new ParagraphStyle(target, parent, StyleName);
			copy.Primary = Primary;
			copy.HiddenCore = HiddenCore;
			copy.SemihiddenCore = SemihiddenCore;
			copy.CharacterProperties.CopyFrom(CharacterProperties);
			copy.ParagraphProperties.CopyFrom(ParagraphProperties);
			copy.Tabs.SetTabs(Tabs.Info);
			return target.ParagraphStyles.Add(copy);
		}
	}
	public partial class CharacterStyleCollection {
		public int AddCore(CharacterStyle style) {
			return Add(style);
		}
	}
	public partial class StyleLinkManager {
		public void DeleteLinkCore(ParagraphStyle paragraphStyle, CharacterStyle characterStyle) {
			paragraphStyle.LinkedStyle = null;
			characterStyle.LinkedStyle = null;
		}
	}
	public static partial class ColorHelper {
		public static CharacterFormattingOptions.Mask GetUseForeColorMask() { return CharacterFormattingOptions.Mask.UseForeColor; }
		public static CharacterFormattingOptions.Mask GetUseBackColorMask() { return CharacterFormattingOptions.Mask.UseBackColor; }
		public static CharacterFormattingOptions.Mask GetUseUnderlineColorMask() { return CharacterFormattingOptions.Mask.UseUnderlineColor; }
		public static CharacterFormattingOptions.Mask GetUseStrikeoutColorMask() { return CharacterFormattingOptions.Mask.UseStrikeoutColor; }
	}
	public partial class AbstractNumberingList {
		public void SetLevel(int levelIndex, ListLevel level) {
			Levels[levelIndex] = level;
		}
	}
	public partial class NumberingList {
		public void SetLevel(int levelIndex, IOverrideListLevel level) {
			Levels[levelIndex] = level;
		}
	}
}
