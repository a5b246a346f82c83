/*
 * Holds the spell-check options of the rich-edit control: six flags named for the kinds of words
 * that spelling may ignore. Unlike the neighbouring settings classes, it has no state manager of
 * its own. Each flag is read and written through GetBoolProperty and SetBoolProperty from the base
 * class, keyed by the property name, with a default that matches its DefaultValue attribute. All
 * six default to true except IgnoreRepeatedWords, which defaults to false. Assign takes a
 * PropertiesBase, runs the base copy, then copies the six flags from another instance of this
 * class.
 */
using System.ComponentModel;
using DevExpress.Web;
namespace DevExpress.Web.ASPxRichEdit {
	public class ASPxRichEditOptionsSpelling : ASPxRichEditSettingsBase {
		public ASPxRichEditOptionsSpelling() {
		}
#region IgnoreUpperCaseWords
		/// <summary>
		/// The description attribute inside the nested region stacks onto the same property as
		/// these attributes, because preprocessor regions do not split an attribute list.
		/// </summary>
		[AutoFormatDisable, DefaultValue(true), NotifyParentProperty(true)]
		#region #ASPxRichEditOptionsSpellingIgnoreUpperCaseWords
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditOptionsSpellingIgnoreUpperCaseWords")]
		#endregion
		public bool IgnoreUpperCaseWords {
			get { return GetBoolProperty("IgnoreUpperCaseWords", true); }
			set { SetBoolProperty("IgnoreUpperCaseWords", true, value); }
		}
		#endregion
		#region IgnoreMixedCaseWords
		[AutoFormatDisable, DefaultValue(true), NotifyParentProperty(true)]
		#region #ASPxRichEditOptionsSpellingIgnoreMixedCaseWords
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditOptionsSpellingIgnoreMixedCaseWords")]
		#endregion
		public bool IgnoreMixedCaseWords {
			get { return GetBoolProperty("IgnoreMixedCaseWords", true); }
			set { SetBoolProperty("IgnoreMixedCaseWords", true, value); }
		}
		#endregion
		#region IgnoreWordsWithNumbers
		[AutoFormatDisable, DefaultValue(true), NotifyParentProperty(true)]
		#region #ASPxRichEditOptionsSpellingIgnoreWordsWithNumbers
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditOptionsSpellingIgnoreWordsWithNumbers")]
		#endregion
		public bool IgnoreWordsWithNumbers {
			get { return GetBoolProperty("IgnoreWordsWithNumbers", true); }
			set { SetBoolProperty("IgnoreWordsWithNumbers", true, value); }
		}
		#endregion
		#region IgnoreRepeatedWords
		[AutoFormatDisable, DefaultValue(false), NotifyParentProperty(true)]
		#region #ASPxRichEditOptionsSpellingIgnoreRepeatedWords
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditOptionsSpellingIgnoreRepeatedWords")]
		#endregion
		public bool IgnoreRepeatedWords {
			// This is the only flag with a false default. The literal appears in the attribute,
			// the getter and the setter, and all three must change together.
			get { return GetBoolProperty("IgnoreRepeatedWords", false); }
			set { SetBoolProperty("IgnoreRepeatedWords", false, value); }
		}
		#endregion
		#region IgnoreEmails
		[AutoFormatDisable, DefaultValue(true), NotifyParentProperty(true)]
		#region #ASPxRichEditOptionsSpellingIgnoreEmails
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditOptionsSpellingIgnoreEmails")]
		#endregion
		public bool IgnoreEmails {
			get { return GetBoolProperty("IgnoreEmails", true); }
			set { SetBoolProperty("IgnoreEmails", true, value); }
		}
		#endregion
		#region IgnoreUri
		[AutoFormatDisable, DefaultValue(true), NotifyParentProperty(true)]
		#region #ASPxRichEditOptionsSpellingIgnoreUri
		[DevExpressWebASPxRichEditLocalizedDescription("ASPxRichEditOptionsSpellingIgnoreUri")]
		#endregion
		public bool IgnoreUri {
			get { return GetBoolProperty("IgnoreUri", true); }
			set { SetBoolProperty("IgnoreUri", true, value); }
		}
		#endregion
		#region Custom options
		/// <summary>
		/// The parameter is PropertiesBase rather than BaseOptions because this class derives from
		/// ASPxRichEditSettingsBase, not from an editor options type. Any other source gets only
		/// the base copy.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			ASPxRichEditOptionsSpelling spelloptions = source as ASPxRichEditOptionsSpelling;
			if (spelloptions != null) {
				// The copies follow a different order from the declarations. That is harmless
				// because each flag is stored under its own key.
				this.IgnoreMixedCaseWords = spelloptions.IgnoreMixedCaseWords;
				this.IgnoreRepeatedWords = spelloptions.IgnoreRepeatedWords;
				this.IgnoreUpperCaseWords = spelloptions.IgnoreUpperCaseWords;
				this.IgnoreUri = spelloptions.IgnoreUri;
				this.IgnoreWordsWithNumbers = spelloptions.IgnoreWordsWithNumbers;
				this.IgnoreEmails = spelloptions.IgnoreEmails;
			}
		}
		#endregion
	}
}
