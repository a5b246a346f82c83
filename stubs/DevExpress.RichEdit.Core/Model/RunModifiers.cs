// Stand-in for the rich-edit engine's run property modifiers: a change of one character property (or of the
// mask of properties set) applied to each run of an interval, or to the input position when the interval is empty.
using System;
using System.Drawing;
using Mask = DevExpress.XtraRichEdit.Model.CharacterFormattingOptions.Mask;

namespace DevExpress.XtraRichEdit.Model {
	/// <summary>The formatting that text typed at the caret gets.</summary>
	public class InputPosition {
		public InputPosition(PieceTable pieceTable) {
			CharacterFormatting = new CharacterFormattingBase(pieceTable, pieceTable.DocumentModel, 0, 0);
		}
		public CharacterFormattingBase CharacterFormatting { get; private set; }
	}
	public abstract class RunPropertyModifierBase {
		public abstract void ModifyTextRun(TextRunBase run, RunIndex runIndex);
		public abstract void ModifyInputPosition(InputPosition pos);
	}
	public abstract class RunPropertyModifier<T> : RunPropertyModifierBase {
		protected RunPropertyModifier(T newValue) {
			NewValue = newValue;
		}
		public T NewValue { get; private set; }
		public abstract T GetRunPropertyValue(TextRunBase run);
		public abstract T GetInputPositionPropertyValue(InputPosition pos);
		public abstract void ModifyInputPositionCore(InputPosition pos);
		public override void ModifyInputPosition(InputPosition pos) {
			ModifyInputPositionCore(pos);
		}
	}
	/// <summary>Changes the character formatting of a run, or of the input position.</summary>
	public abstract class RunCharacterFormattingModifier<T> : RunPropertyModifier<T> {
		protected RunCharacterFormattingModifier(T newValue) : base(newValue) { }
		public override void ModifyInputPositionCore(InputPosition pos) {
			Modify(pos.CharacterFormatting);
		}
		public override void ModifyTextRun(TextRunBase run, RunIndex runIndex) {
			CharacterFormattingBase formatting = run.CharacterProperties.GetInfoForModification();
			Modify(formatting);
			run.CharacterProperties.ReplaceInfo(formatting, DocumentModelChangeActions.Redraw);
		}
		protected abstract void Modify(CharacterFormattingBase formatting);
	}
	/// <summary>Sets one value of the character formatting and its flag in the mask.</summary>
	public abstract class RunCharacterPropertyModifier<T> : RunCharacterFormattingModifier<T> {
		protected RunCharacterPropertyModifier(T newValue) : base(newValue) { }
		protected abstract Mask Flag { get; }
		protected abstract T GetValue(CharacterFormattingInfo info);
		protected abstract void SetValue(CharacterFormattingInfo info, T value);
		public override T GetRunPropertyValue(TextRunBase run) {
			return GetValue(run.CharacterProperties.Info.Info);
		}
		public override T GetInputPositionPropertyValue(InputPosition pos) {
			return GetValue(pos.CharacterFormatting.Info);
		}
		protected override void Modify(CharacterFormattingBase formatting) {
			CharacterFormattingInfo info = formatting.GetInfoForModification();
			SetValue(info, NewValue);
			CharacterFormattingOptions options = formatting.GetOptionsForModification();
			options.Value |= Flag;
			formatting.ReplaceInfo(info, options);
		}
	}
	/// <summary>Replaces the mask of the character properties set, keeping the values.</summary>
	public class RunCharacterPropertiesUseValueBaseModifier : RunCharacterFormattingModifier<Mask> {
		public RunCharacterPropertiesUseValueBaseModifier(Mask newValue) : base(newValue) { }
		protected virtual Mask GetNewMask(Mask oldMask) {
			return NewValue;
		}
		public override Mask GetRunPropertyValue(TextRunBase run) {
			return run.CharacterProperties.Info.Options.Value;
		}
		public override Mask GetInputPositionPropertyValue(InputPosition pos) {
			return pos.CharacterFormatting.Options.Value;
		}
		protected override void Modify(CharacterFormattingBase formatting) {
			CharacterFormattingOptions options = formatting.GetOptionsForModification();
			options.Value = GetNewMask(options.Value);
			formatting.ReplaceInfo(formatting.GetInfoForModification(), options);
		}
	}
	public class RunFontNamePropertyModifier : RunCharacterPropertyModifier<string> {
		public RunFontNamePropertyModifier(string newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseFontName; } }
		protected override string GetValue(CharacterFormattingInfo info) { return info.FontName; }
		protected override void SetValue(CharacterFormattingInfo info, string value) { info.FontName = value; }
	}
	public class RunDoubleFontSizePropertyModifier : RunCharacterPropertyModifier<int> {
		public RunDoubleFontSizePropertyModifier(int newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseDoubleFontSize; } }
		protected override int GetValue(CharacterFormattingInfo info) { return info.DoubleFontSize; }
		protected override void SetValue(CharacterFormattingInfo info, int value) { info.DoubleFontSize = value; }
	}
	public class RunFontBoldModifier : RunCharacterPropertyModifier<bool> {
		public RunFontBoldModifier(bool newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseFontBold; } }
		protected override bool GetValue(CharacterFormattingInfo info) { return info.FontBold; }
		protected override void SetValue(CharacterFormattingInfo info, bool value) { info.FontBold = value; }
	}
	public class RunFontItalicModifier : RunCharacterPropertyModifier<bool> {
		public RunFontItalicModifier(bool newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseFontItalic; } }
		protected override bool GetValue(CharacterFormattingInfo info) { return info.FontItalic; }
		protected override void SetValue(CharacterFormattingInfo info, bool value) { info.FontItalic = value; }
	}
	public class RunAllCapsModifier : RunCharacterPropertyModifier<bool> {
		public RunAllCapsModifier(bool newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseAllCaps; } }
		protected override bool GetValue(CharacterFormattingInfo info) { return info.AllCaps; }
		protected override void SetValue(CharacterFormattingInfo info, bool value) { info.AllCaps = value; }
	}
	public class RunStrikeoutWordsOnlyModifier : RunCharacterPropertyModifier<bool> {
		public RunStrikeoutWordsOnlyModifier(bool newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseStrikeoutWordsOnly; } }
		protected override bool GetValue(CharacterFormattingInfo info) { return info.StrikeoutWordsOnly; }
		protected override void SetValue(CharacterFormattingInfo info, bool value) { info.StrikeoutWordsOnly = value; }
	}
	public class RunUnderlineWordsOnlyModifier : RunCharacterPropertyModifier<bool> {
		public RunUnderlineWordsOnlyModifier(bool newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseUnderlineWordsOnly; } }
		protected override bool GetValue(CharacterFormattingInfo info) { return info.UnderlineWordsOnly; }
		protected override void SetValue(CharacterFormattingInfo info, bool value) { info.UnderlineWordsOnly = value; }
	}
	public class RunFontStrikeoutTypeModifier : RunCharacterPropertyModifier<StrikeoutType> {
		public RunFontStrikeoutTypeModifier(StrikeoutType newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseFontStrikeoutType; } }
		protected override StrikeoutType GetValue(CharacterFormattingInfo info) { return info.FontStrikeoutType; }
		protected override void SetValue(CharacterFormattingInfo info, StrikeoutType value) { info.FontStrikeoutType = value; }
	}
	public class RunFontUnderlineTypeModifier : RunCharacterPropertyModifier<UnderlineType> {
		public RunFontUnderlineTypeModifier(UnderlineType newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseFontUnderlineType; } }
		protected override UnderlineType GetValue(CharacterFormattingInfo info) { return info.FontUnderlineType; }
		protected override void SetValue(CharacterFormattingInfo info, UnderlineType value) { info.FontUnderlineType = value; }
	}
	public class RunForeColorModifier : RunCharacterPropertyModifier<Color> {
		public RunForeColorModifier(Color newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseForeColor; } }
		protected override Color GetValue(CharacterFormattingInfo info) { return info.ForeColor; }
		protected override void SetValue(CharacterFormattingInfo info, Color value) { info.ForeColor = value; }
	}
	public class RunBackColorModifier : RunCharacterPropertyModifier<Color> {
		public RunBackColorModifier(Color newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseBackColor; } }
		protected override Color GetValue(CharacterFormattingInfo info) { return info.BackColor; }
		protected override void SetValue(CharacterFormattingInfo info, Color value) { info.BackColor = value; }
	}
	public class RunUnderlineColorModifier : RunCharacterPropertyModifier<Color> {
		public RunUnderlineColorModifier(Color newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseUnderlineColor; } }
		protected override Color GetValue(CharacterFormattingInfo info) { return info.UnderlineColor; }
		protected override void SetValue(CharacterFormattingInfo info, Color value) { info.UnderlineColor = value; }
	}
	public class RunStrikeoutColorModifier : RunCharacterPropertyModifier<Color> {
		public RunStrikeoutColorModifier(Color newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseStrikeoutColor; } }
		protected override Color GetValue(CharacterFormattingInfo info) { return info.StrikeoutColor; }
		protected override void SetValue(CharacterFormattingInfo info, Color value) { info.StrikeoutColor = value; }
	}
	public class RunScriptModifier : RunCharacterPropertyModifier<CharacterFormattingScript> {
		public RunScriptModifier(CharacterFormattingScript newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseScript; } }
		protected override CharacterFormattingScript GetValue(CharacterFormattingInfo info) { return info.Script; }
		protected override void SetValue(CharacterFormattingInfo info, CharacterFormattingScript value) { info.Script = value; }
	}
	public class RunHiddenModifier : RunCharacterPropertyModifier<bool> {
		public RunHiddenModifier(bool newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseHidden; } }
		protected override bool GetValue(CharacterFormattingInfo info) { return info.Hidden; }
		protected override void SetValue(CharacterFormattingInfo info, bool value) { info.Hidden = value; }
	}
	public class RunLanguageTypeModifier : RunCharacterPropertyModifier<LangInfo> {
		public RunLanguageTypeModifier(LangInfo newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseLangInfo; } }
		protected override LangInfo GetValue(CharacterFormattingInfo info) { return info.LangInfo; }
		protected override void SetValue(CharacterFormattingInfo info, LangInfo value) { info.LangInfo = value; }
	}
	public class RunNoProofModifier : RunCharacterPropertyModifier<bool> {
		public RunNoProofModifier(bool newValue) : base(newValue) { }
		protected override Mask Flag { get { return Mask.UseNoProof; } }
		protected override bool GetValue(CharacterFormattingInfo info) { return info.NoProof; }
		protected override void SetValue(CharacterFormattingInfo info, bool value) { info.NoProof = value; }
	}
}
