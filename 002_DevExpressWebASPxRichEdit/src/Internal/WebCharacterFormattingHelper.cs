/*
 * Turns a loosely typed value, received as object, into a change of one character property. The
 * value can either be written into a CharacterFormattingInfo or wrapped in a run property
 * modifier. The generic base converts the object through GetNewValue, which by default is a plain
 * cast. It then passes the typed value to the subclass's ModifyCharacterFormatting or
 * CreateModifier. Each concrete class ties one property to its Mask flag, its run modifier type
 * and its CharacterFormattingChangeType. Colors arrive as ARGB ints and are written through
 * ColorHelper with a color provider. Font size is doubled before use, and language info is rebuilt
 * from a Hashtable.
 */
using DevExpress.Office;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// Both public entry points share one conversion step, so a subclass that overrides GetNewValue
	/// changes the handling of the incoming object for both the info write and the run modifier.
	/// </summary>
	public abstract class WebCharacterPropertiesModifier<T> : WebCharacterPropertiesModifier {
		protected abstract void ModifyCharacterFormatting(CharacterFormattingInfo info, T value, IColorProvider colorProvider = null);
		protected abstract RunPropertyModifier<T> CreateModifier(T newValue);
		/// <summary>
		/// The default conversion is an unboxing cast. It succeeds only when the boxed value
		/// already is T, or an enum's underlying type when T is an enum. Otherwise it throws
		/// InvalidCastException. For example, a boxed long sent to the int-typed size path would
		/// fail, but that class overrides this method.
		/// </summary>
		protected virtual T GetNewValue(object value, IColorProvider colorProvider = null) {
			return (T) value;
		}
		/// <summary>
		/// The color provider is passed to both the conversion and the write, because the color
		/// subclasses need it in ModifyCharacterFormatting.
		/// </summary>
		public override void ApplyNewValue(CharacterFormattingInfo info, object newValue, IColorProvider colorProvider) {
			T value = GetNewValue(newValue, colorProvider);
			this.ModifyCharacterFormatting(info, value, colorProvider);
		}
		/// <summary>
		/// This path converts without a color provider, so any GetNewValue override must cope with
		/// a null provider. The overrides shown here never read it.
		/// </summary>
		public override RunPropertyModifierBase CreateRunPropertyModifier(object newValue) {
			T value = GetNewValue(newValue);
			return this.CreateModifier(value);
		}
	}
	/// <summary>
	/// The incoming object must be a boxed int, which Color.FromArgb reads as alpha, red, green and
	/// blue bytes from high to low. For example, -65536 (0xFFFF0000) gives alpha 255, red 255,
	/// green 0, blue 0. A boxed long or string would fail the unboxing cast.
	/// </summary>
	public abstract class WebCharacterPropertiesColorModifier : WebCharacterPropertiesModifier<System.Drawing.Color> {
		protected override System.Drawing.Color GetNewValue(object obj, IColorProvider colorProvider = null) {
			return System.Drawing.Color.FromArgb((int)obj);
		}
	}
	/// <summary>
	/// Uses the default cast. A null object casts to a null string and is stored or wrapped as is.
	/// </summary>
	public class WebCharacterPropertiesFontNameModifier : WebCharacterPropertiesModifier<string> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontName; } }
		protected override RunPropertyModifier<string> CreateModifier(string newValue) {
			return new RunFontNamePropertyModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, string value, IColorProvider colorProvider = null) {
			info.FontName = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.FontNameChanged; } }
	}
	/// <summary>
	/// The model keeps font size doubled, so the value written and the value given to the run
	/// modifier are twice the incoming size.
	/// </summary>
	public class WebCharacterPropertiesFontSizeModifier : WebCharacterPropertiesModifier<int> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseDoubleFontSize; } }
		protected override RunPropertyModifier<int> CreateModifier(int newValue) {
			return new RunDoubleFontSizePropertyModifier(newValue);
		}
		/// <summary>
		/// Convert.ToSingle accepts any convertible number or numeric string. The product is
		/// truncated by the int cast, not rounded. For example, 10.5 becomes 21, while 11.25
		/// becomes 22.5 and then 22.
		/// </summary>
		protected override int GetNewValue(object obj, IColorProvider colorProvider = null) {
			var size = Convert.ToSingle(obj);
			return (int)(size * 2);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, int value, IColorProvider colorProvider = null) {
			info.DoubleFontSize = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.DoubleFontSizeChanged; } }
	}
	/// <summary>
	/// The bool-typed modifiers that follow differ only in mask flag, run modifier class, target
	/// info property and change type. Each expects the incoming object to be a boxed bool.
	/// </summary>
	public class WebCharacterPropertiesFontBoldModifier : WebCharacterPropertiesModifier<bool> {
		public override CharacterFormattingOptions.Mask Mask { get {  return CharacterFormattingOptions.Mask.UseFontBold; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunFontBoldModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, bool value, IColorProvider colorProvider = null) {
			info.FontBold = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.FontBoldChanged; } }
	}
	public class WebCharacterPropertiesFontItalicModifier : WebCharacterPropertiesModifier<bool> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontItalic; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunFontItalicModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, bool value, IColorProvider colorProvider = null) {
			info.FontItalic = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return  CharacterFormattingChangeType.FontItalicChanged; } }
	}
	public class WebCharacterPropertiesAllCapsModifier : WebCharacterPropertiesModifier<bool> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseAllCaps; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunAllCapsModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, bool value, IColorProvider colorProvider = null) {
			info.AllCaps = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.AllCapsChanged; } }
	}
	public class WebCharacterPropertiesStrikeoutWordsOnlyModifier : WebCharacterPropertiesModifier<bool> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseStrikeoutWordsOnly; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunStrikeoutWordsOnlyModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, bool value, IColorProvider colorProvider = null) {
			info.StrikeoutWordsOnly = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.StrikeoutWordsOnlyChanged; } }
	}
	public class WebCharacterPropertiesUnderlineWordsOnlyModifier : WebCharacterPropertiesModifier<bool> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseUnderlineWordsOnly; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunUnderlineWordsOnlyModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, bool value, IColorProvider colorProvider = null) {
			info.UnderlineWordsOnly = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.UnderlineWordsOnlyChanged; } }
	}
	/// <summary>
	/// Uses the default cast, so the object must be a boxed StrikeoutType or a boxed value of its
	/// underlying integer type.
	/// </summary>
	public class WebCharacterPropertiesFontStrikeoutTypeModifier : WebCharacterPropertiesModifier<StrikeoutType> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontStrikeoutType; } }
		protected override RunPropertyModifier<StrikeoutType> CreateModifier(StrikeoutType newValue) {
			return new RunFontStrikeoutTypeModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, StrikeoutType value, IColorProvider colorProvider = null) {
			info.FontStrikeoutType = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.FontStrikeoutTypeChanged; } }
	}
	/// <summary>
	/// The same cast rule applies with UnderlineType as the target enum.
	/// </summary>
	public class WebCharacterPropertiesFontUnderlineTypeModifier : WebCharacterPropertiesModifier<UnderlineType> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseFontUnderlineType; } }
		protected override RunPropertyModifier<UnderlineType> CreateModifier(UnderlineType newValue) {
			return new RunFontUnderlineTypeModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, UnderlineType value, IColorProvider colorProvider = null) {
			info.FontUnderlineType = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.FontUnderlineTypeChanged; } }
	}
	/// <summary>
	/// Unlike the fixed flags elsewhere, the mask is obtained from ColorHelper each time the
	/// property is read.
	/// </summary>
	public class WebCharacterPropertiesForeColorModifier : WebCharacterPropertiesColorModifier {
		public override CharacterFormattingOptions.Mask Mask {  get { return ColorHelper.GetUseForeColorMask(); } }
		protected override RunPropertyModifier<System.Drawing.Color> CreateModifier(System.Drawing.Color newValue) {
			return new RunForeColorModifier(newValue);
		}
		/// <summary>
		/// The color is not assigned to an info property directly. It goes through ColorHelper
		/// together with the provider received from ApplyNewValue. This parameter has no default,
		/// unlike the base declaration, but calls through the base still pass the provider.
		/// </summary>
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, System.Drawing.Color value, IColorProvider colorProvider) {
			ColorHelper.SetForeColor(colorProvider, info, value);
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.ForeColorChanged; } }
	}
	/// <summary>
	/// Same pattern as the foreground color, with the back color mask, writer and run modifier.
	/// </summary>
	public class WebCharacterPropertiesBackColorModifier : WebCharacterPropertiesColorModifier {
		public override CharacterFormattingOptions.Mask Mask {  get { return ColorHelper.GetUseBackColorMask(); } }
		protected override RunPropertyModifier<System.Drawing.Color> CreateModifier(System.Drawing.Color newValue) {
			return new RunBackColorModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, System.Drawing.Color value, IColorProvider colorProvider) {
			ColorHelper.SetBackColor(colorProvider, info, value);
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.BackColorChanged; } }
	}
	/// <summary>
	/// Same pattern, applied to the underline color.
	/// </summary>
	public class WebCharacterPropertiesUnderlineColorModifier : WebCharacterPropertiesColorModifier {
		public override CharacterFormattingOptions.Mask Mask {  get { return ColorHelper.GetUseUnderlineColorMask(); } }
		protected override RunPropertyModifier<System.Drawing.Color> CreateModifier(System.Drawing.Color newValue) {
			return new RunUnderlineColorModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, System.Drawing.Color value, IColorProvider colorProvider) {
			ColorHelper.SetUnderlineColor(colorProvider, info, value);
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.UnderlineColorChanged; } }
	}
	/// <summary>
	/// Same pattern, applied to the strikeout color.
	/// </summary>
	public class WebCharacterPropertiesStrikeoutColorModifier : WebCharacterPropertiesColorModifier {
		public override CharacterFormattingOptions.Mask Mask {  get { return ColorHelper.GetUseStrikeoutColorMask(); } }
		protected override RunPropertyModifier<System.Drawing.Color> CreateModifier(System.Drawing.Color newValue) {
			return new RunStrikeoutColorModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, System.Drawing.Color value, IColorProvider colorProvider) {
			ColorHelper.SetStrikeoutColor(colorProvider, info, value);
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.StrikeoutColorChanged; } }
	}
	/// <summary>
	/// Uses the default cast, so the object must be a boxed CharacterFormattingScript or a value of
	/// its underlying type.
	/// </summary>
	public class WebCharacterPropertiesScriptModifier : WebCharacterPropertiesModifier<CharacterFormattingScript> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseScript; } }
		protected override RunPropertyModifier<CharacterFormattingScript> CreateModifier(CharacterFormattingScript newValue) {
			return new RunScriptModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, CharacterFormattingScript value, IColorProvider colorProvider = null) {
			info.Script = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.ScriptChanged; } }
	}
	/// <summary>
	/// Bool property handled like the other flags. Only the mask, run modifier and change type
	/// identify it as Hidden.
	/// </summary>
	public class WebCharacterPropertiesHiddenModifier : WebCharacterPropertiesModifier<bool> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseHidden; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunHiddenModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, bool value, IColorProvider colorProvider = null) {
			info.Hidden = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.HiddenChanged; } }
	}
	/// <summary>
	/// Bool property handled like the other flags, tied to the NoProof mask and change type.
	/// </summary>
	public class WebCharacterPropertiesNoProofModifier : WebCharacterPropertiesModifier<bool> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseNoProof; } }
		protected override RunPropertyModifier<bool> CreateModifier(bool newValue) {
			return new RunNoProofModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, bool value, IColorProvider colorProvider = null) {
			info.NoProof = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.NoProofChanged; } }
	}
	public class WebCharacterPropertiesLangInfoModifier : WebCharacterPropertiesModifier<LangInfo> {
		public override CharacterFormattingOptions.Mask Mask { get { return CharacterFormattingOptions.Mask.UseLangInfo; } }
		/// <summary>
		/// The object must be a Hashtable. Any other type makes this cast throw
		/// InvalidCastException before LangInfoExporter.FromHashtable builds the LangInfo. The same
		/// LangInfo value then feeds both the info write and RunLanguageTypeModifier.
		/// </summary>
		protected override LangInfo GetNewValue(object obj, IColorProvider colorProvider = null) {
			return Export.LangInfoExporter.FromHashtable((Hashtable)obj);
		}
		protected override RunPropertyModifier<LangInfo> CreateModifier(LangInfo newValue) {
			return new RunLanguageTypeModifier(newValue);
		}
		protected override void ModifyCharacterFormatting(CharacterFormattingInfo info, LangInfo value, IColorProvider colorProvider = null) {
			info.LangInfo = value;
		}
		protected override CharacterFormattingChangeType CharacterFormattingChangeType { get { return CharacterFormattingChangeType.LangInfoChanged; } }
	}
}
