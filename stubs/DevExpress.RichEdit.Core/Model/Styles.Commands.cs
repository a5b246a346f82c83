// Stand-in for the rich-edit engine's styles, the part the style commands use: a style copied into another document,
// a link taken apart.
namespace DevExpress.XtraRichEdit.Model {
	/// <summary>What the style commands use: a style copied into another document, a link taken apart.</summary>
	public abstract partial class StyleBase<T> {
		/// <summary>
		/// Copies the style into another document's styles (its parent first, found there by name) and gives its
		/// index there; a style of that name already there is kept.
		/// </summary>
		protected int CopyInto(DocumentModel target, StyleCollectionBase<T> targetStyles, System.Func<T, T> create, System.Action<T> copyProperties) {
			int index = targetStyles.GetStyleIndexByName(StyleName);
			if(index >= 0)
				return index;
			T parent = Parent != null ? targetStyles[Parent.CopyInto(target, targetStyles, create, copyProperties)] : null;
			T copy = create(parent);
			copy.Primary = Primary;
			copy.HiddenCore = HiddenCore;
			copy.SemihiddenCore = SemihiddenCore;
			copyProperties(copy);
			return targetStyles.Add(copy);
		}
	}
	public partial class CharacterStyle {
		public int Copy(DocumentModel target) {
			return CopyInto(target, target.CharacterStyles, parent => new CharacterStyle(target, parent, StyleName), copy => copy.CharacterProperties.CopyFrom(CharacterProperties));
		}
	}
	public partial class ParagraphStyle {
		public int Copy(DocumentModel target) {
			return CopyInto(target, target.ParagraphStyles, parent => new ParagraphStyle(target, parent, StyleName), copy => {
				copy.CharacterProperties.CopyFrom(CharacterProperties);
				copy.ParagraphProperties.CopyFrom(ParagraphProperties);
				copy.Tabs.SetTabs(Tabs.Info);
			});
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
