/*
 * Runs a web spell checker over a text and returns each problem it reports as a Hashtable holding
 * the error type, word, suggestions, start and length. The constructor configures the checker once
 * from the rich edit settings and loads its dictionaries. These include the custom dictionary,
 * found by GUID in the shared registry. CheckSpelling can then be called repeatedly. Errors are
 * gathered by event handlers that are attached only while Check runs and that write into a list
 * field created fresh for each call. Dispose releases the checker.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.ASPxSpellChecker.Native;
using DevExpress.Utils;
using DevExpress.Web.ASPxSpellChecker;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Parser;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class RichEditSpellCheckerController : IDisposable {
		WebSpellChecker spellChecker;
		/// <summary>
		/// Holds the list for the check in progress. CheckText replaces it on each call, so a list
		/// returned earlier is not changed by later checks.
		/// </summary>
		List<System.Collections.Hashtable> spellingErrorInfoList;
		public RichEditSpellCheckerController(ASPxRichEditSpellCheckerSettings settings, Guid customDictionaryGuid) {
			spellChecker = new WebSpellChecker();
			SetSettings(settings, customDictionaryGuid);
		}
		/// <summary>
		/// Returns the list filled during this call. A text with no reported errors gives an empty
		/// list, not null.
		/// </summary>
		public List<System.Collections.Hashtable> CheckSpelling(string textToCheck) {
			CheckText(textToCheck);
			return spellingErrorInfoList;
		}
		void SetSettings(ASPxRichEditSpellCheckerSettings settings, Guid customDictionaryGuid) {
			spellChecker.LevenshteinDistance = settings.LevenshteinDistance;
			spellChecker.SuggestionCount = settings.SuggestionCount;
			// A null settings culture falls back to InvariantCulture, the same rule
			// GetCustomDictionaryGuid uses when it picks the custom dictionary.
			spellChecker.Culture = settings.Culture != null ? settings.Culture : CultureInfo.InvariantCulture;
			// Each boolean option is mapped to an explicit DefaultBoolean True or False, so none
			// of these options is left at Default.
			spellChecker.OptionsSpelling.IgnoreEmails = settings.OptionsSpelling.IgnoreEmails ? DefaultBoolean.True : DefaultBoolean.False;
			spellChecker.OptionsSpelling.IgnoreMixedCaseWords = settings.OptionsSpelling.IgnoreMixedCaseWords ? DefaultBoolean.True : DefaultBoolean.False;
			spellChecker.OptionsSpelling.IgnoreRepeatedWords = settings.OptionsSpelling.IgnoreRepeatedWords ? DefaultBoolean.True : DefaultBoolean.False;
			spellChecker.OptionsSpelling.IgnoreUpperCaseWords = settings.OptionsSpelling.IgnoreUpperCaseWords ? DefaultBoolean.True : DefaultBoolean.False;
			spellChecker.OptionsSpelling.IgnoreUri = settings.OptionsSpelling.IgnoreUri ? DefaultBoolean.True : DefaultBoolean.False;
			spellChecker.OptionsSpelling.IgnoreWordsWithNumbers = settings.OptionsSpelling.IgnoreWordsWithNumbers ? DefaultBoolean.True : DefaultBoolean.False;
			foreach(WebDictionary webDictionary in settings.Dictionaries) {
				// The custom dictionary is taken from the process-wide registry by GUID rather
				// than built from the settings. An unregistered GUID such as Guid.Empty yields
				// null, and null dictionaries are skipped below.
				ISpellCheckerDictionary dictionary = (webDictionary.IsCustomDictionary) ? RichEditSpellCheckerCustomDictionaryHelper.GetDictionary(customDictionaryGuid) :
					new SpellCheckerDictionaryProvider(webDictionary).GetDictionary();
				if(dictionary != null)
					spellChecker.Dictionaries.Add(dictionary);
			}
		}
		void CheckText(string text) {
			spellingErrorInfoList = new List<System.Collections.Hashtable>();
			// Handlers are attached just around Check and removed in finally. An exception from
			// Check therefore does not leave them attached to write into a later call's list.
			spellChecker.NotInDictionaryWordFound += OnNotInDictionaryWordFound;
			spellChecker.RepeatedWordFound += OnRepeatedWordFound;
			try {
				spellChecker.Check(text);
			} finally {
				spellChecker.NotInDictionaryWordFound -= OnNotInDictionaryWordFound;
				spellChecker.RepeatedWordFound -= OnRepeatedWordFound;
			}
		}
		void OnNotInDictionaryWordFound(object sender, NotInDictionaryWordFoundEventArgs e) {
			System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
			hashtable[SpellingErrorInfoPropertyNames.ErrorType] = (int)SpellingErrorTypes.UnknownWord;
			hashtable[SpellingErrorInfoPropertyNames.Suggestions] = e.Suggestions.ToStringArray();
			hashtable[SpellingErrorInfoPropertyNames.ErrorText] = e.Word;
			// Positions are cast to IntPosition; any other position type throws
			// InvalidCastException.
			hashtable[SpellingErrorInfoPropertyNames.SelectionStart] = ((IntPosition)e.StartPosition).ActualIntPosition;
			hashtable[SpellingErrorInfoPropertyNames.ErrorLength] = ((IntPosition)e.Length).ActualIntPosition;
			spellingErrorInfoList.Add(hashtable);
		}
		void OnRepeatedWordFound(object sender, RepeatedWordFoundEventArgs e) {
			System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
			hashtable[SpellingErrorInfoPropertyNames.ErrorType] = (int)SpellingErrorTypes.RepeatedWord;
			// Repeated words carry no suggestions, so the Suggestions key is present with a null
			// value rather than omitted.
			hashtable[SpellingErrorInfoPropertyNames.Suggestions] = null;
			hashtable[SpellingErrorInfoPropertyNames.ErrorText] = e.Word;
			hashtable[SpellingErrorInfoPropertyNames.SelectionStart] = ((IntPosition)e.StartPosition).ActualIntPosition;
			hashtable[SpellingErrorInfoPropertyNames.ErrorLength] = ((IntPosition)e.Length).ActualIntPosition;
			spellingErrorInfoList.Add(hashtable);
		}
		public void Dispose() {
			spellChecker.Dispose();
		}
	}
}
