/*
 * Maps each client character-formatting property to one shared modifier that knows the property's
 * mask flag and how to apply a new value. A caller gets the modifier from Create, then either
 * writes the value into a CharacterFormattingInfo with ApplyNewValue or builds a
 * RunPropertyModifierBase with CreateRunPropertyModifier.
 */
using System.Collections.Generic;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// One character property the client changes: its flag in the mask, and the value written either to a
	/// formatting info or through a run modifier. Create maps a client property to its modifier.
	/// </summary>
	public abstract class WebCharacterPropertiesModifier {
		/// <summary>
		/// Seventeen properties, one instance each, built once when the class is first used. Every
		/// Create call for a property returns the same object, so a subclass must keep no per-call
		/// state in its fields. A property missing from this table makes Create return null.
		/// </summary>
		static readonly Dictionary<JSONCharacterFormattingProperty, WebCharacterPropertiesModifier> modifiers = new Dictionary<JSONCharacterFormattingProperty, WebCharacterPropertiesModifier>() {
			{ JSONCharacterFormattingProperty.FontName, new WebCharacterPropertiesFontNameModifier() },
			{ JSONCharacterFormattingProperty.FontSize, new WebCharacterPropertiesFontSizeModifier() },
			{ JSONCharacterFormattingProperty.FontBold, new WebCharacterPropertiesFontBoldModifier() },
			{ JSONCharacterFormattingProperty.FontItalic, new WebCharacterPropertiesFontItalicModifier() },
			{ JSONCharacterFormattingProperty.FontStrikeoutType, new WebCharacterPropertiesFontStrikeoutTypeModifier() },
			{ JSONCharacterFormattingProperty.FontUnderlineType, new WebCharacterPropertiesFontUnderlineTypeModifier() },
			{ JSONCharacterFormattingProperty.AllCaps, new WebCharacterPropertiesAllCapsModifier() },
			{ JSONCharacterFormattingProperty.StrikeoutWordsOnly, new WebCharacterPropertiesStrikeoutWordsOnlyModifier() },
			{ JSONCharacterFormattingProperty.UnderlineWordsOnly, new WebCharacterPropertiesUnderlineWordsOnlyModifier() },
			{ JSONCharacterFormattingProperty.ForeColor, new WebCharacterPropertiesForeColorModifier() },
			{ JSONCharacterFormattingProperty.BackColor, new WebCharacterPropertiesBackColorModifier() },
			{ JSONCharacterFormattingProperty.UnderlineColor, new WebCharacterPropertiesUnderlineColorModifier() },
			{ JSONCharacterFormattingProperty.StrikeoutColor, new WebCharacterPropertiesStrikeoutColorModifier() },
			{ JSONCharacterFormattingProperty.Script, new WebCharacterPropertiesScriptModifier() },
			{ JSONCharacterFormattingProperty.Hidden, new WebCharacterPropertiesHiddenModifier() },
			{ JSONCharacterFormattingProperty.LangInfo, new WebCharacterPropertiesLangInfoModifier() },
			{ JSONCharacterFormattingProperty.NoProof, new WebCharacterPropertiesNoProofModifier() }
		};
		/// <summary>The modifier of the client's property; null for a property that has none.</summary>
		public static WebCharacterPropertiesModifier Create(JSONCharacterFormattingProperty property) {
			WebCharacterPropertiesModifier modifier;
			// TryGetValue keeps an unknown property from throwing KeyNotFoundException, so callers
			// must check for null before use.
			return modifiers.TryGetValue(property, out modifier) ? modifier : null;
		}
		public abstract CharacterFormattingOptions.Mask Mask { get; }
		protected abstract CharacterFormattingChangeType CharacterFormattingChangeType { get; }
		/// <summary>
		/// newValue is untyped, so each subclass casts it to its own property's type; colorProvider
		/// is passed to every modifier, whatever its property.
		/// </summary>
		public abstract void ApplyNewValue(CharacterFormattingInfo info, object newValue, IColorProvider colorProvider);
		/// <summary>
		/// Takes the same untyped value as ApplyNewValue but returns a modifier to apply to runs
		/// instead of writing into an info.
		/// </summary>
		public abstract RunPropertyModifierBase CreateRunPropertyModifier(object newValue);
	}
}
