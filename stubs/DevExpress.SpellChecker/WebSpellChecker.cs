// Stand-in for the vendor's web spell checker engine (WebSpellChecker with its options, error events and the keys
// of an error sent to the client): it splits a text into words and checks each against its dictionaries (see
// Dictionaries.cs); a word no dictionary knows is reported with suggestions, a word written twice in a row (only
// white space between) as repeated. Suggestions come from the dictionaries in their order, within the Levenshtein
// distance, at most SuggestionCount.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Parser;

namespace DevExpress.XtraSpellChecker.Parser {
	public abstract class Position {
	}
	public class IntPosition : Position {
		public IntPosition(int position) {
			ActualIntPosition = position;
		}
		public int ActualIntPosition { get; private set; }
	}
}
namespace DevExpress.XtraSpellChecker {
	public class SuggestionCollection : List<string> {
		public SuggestionCollection(IEnumerable<string> suggestions) : base(suggestions) { }
		public string[] ToStringArray() {
			return ToArray();
		}
	}
	public class RepeatedWordFoundEventArgs : EventArgs {
		public RepeatedWordFoundEventArgs(string word, Position startPosition, Position length) {
			Word = word;
			StartPosition = startPosition;
			Length = length;
		}
		public string Word { get; private set; }
		public Position StartPosition { get; private set; }
		public Position Length { get; private set; }
	}
	public class NotInDictionaryWordFoundEventArgs : RepeatedWordFoundEventArgs {
		public NotInDictionaryWordFoundEventArgs(string word, Position startPosition, Position length, SuggestionCollection suggestions)
			: base(word, startPosition, length) {
			Suggestions = suggestions;
		}
		public SuggestionCollection Suggestions { get; private set; }
	}
	public delegate void NotInDictionaryWordFoundEventHandler(object sender, NotInDictionaryWordFoundEventArgs e);
	public delegate void RepeatedWordFoundEventHandler(object sender, RepeatedWordFoundEventArgs e);
	/// <summary>Which kinds of words are not checked (Default: checked).</summary>
	public class OptionsSpelling {
		public DefaultBoolean IgnoreEmails { get; set; }
		public DefaultBoolean IgnoreMixedCaseWords { get; set; }
		public DefaultBoolean IgnoreRepeatedWords { get; set; }
		public DefaultBoolean IgnoreUpperCaseWords { get; set; }
		public DefaultBoolean IgnoreUri { get; set; }
		public DefaultBoolean IgnoreWordsWithNumbers { get; set; }
	}
}
namespace DevExpress.ASPxSpellChecker.Native {
	/// <summary>The keys of a spelling error's table.</summary>
	public static class SpellingErrorInfoPropertyNames {
		public const string ErrorType = "ErrorType";
		public const string Suggestions = "Suggestions";
		public const string ErrorText = "ErrorText";
		public const string SelectionStart = "SelectionStart";
		public const string ErrorLength = "ErrorLength";
	}
	public enum SpellingErrorTypes {
		UnknownWord,
		RepeatedWord
	}
	public class WebSpellChecker : IDisposable {
		static readonly Regex Tokens = new Regex(@"\S+");
		static readonly Regex Words = new Regex(@"[\p{L}\p{N}]+(?:['’][\p{L}\p{N}]+)*");
		static readonly Regex Email = new Regex(@"^\W*[^@\s]+@[^@\s]+\.[^@\s]+$");
		static readonly Regex Uri = new Regex(@"^\W*([a-zA-Z][a-zA-Z0-9+.-]*://|www\.)", RegexOptions.IgnoreCase);
		public WebSpellChecker() {
			Dictionaries = new List<ISpellCheckerDictionary>();
			OptionsSpelling = new OptionsSpelling();
			Culture = CultureInfo.InvariantCulture;
		}
		public int LevenshteinDistance { get; set; }
		public int SuggestionCount { get; set; }
		public CultureInfo Culture { get; set; }
		public OptionsSpelling OptionsSpelling { get; private set; }
		public List<ISpellCheckerDictionary> Dictionaries { get; private set; }
		public event NotInDictionaryWordFoundEventHandler NotInDictionaryWordFound;
		public event RepeatedWordFoundEventHandler RepeatedWordFound;
		/// <summary>Checks the text and raises an event for each error, in text order.</summary>
		public void Check(string text) {
			if(string.IsNullOrEmpty(text))
				return;
			List<ISpellCheckerDictionary> dictionaries = Dictionaries.Where(IsOfCulture).ToList();
			string previousWord = null;
			int previousEnd = 0;
			foreach(Match token in Tokens.Matches(text)) {
				if((Email.IsMatch(token.Value) && IsOn(OptionsSpelling.IgnoreEmails)) || (Uri.IsMatch(token.Value) && IsOn(OptionsSpelling.IgnoreUri))) {
					previousWord = null;
					continue;
				}
				foreach(Match match in Words.Matches(token.Value)) {
					string word = match.Value;
					int start = token.Index + match.Index;
					bool repeated = previousWord != null && string.Equals(previousWord, word, StringComparison.CurrentCultureIgnoreCase) && string.IsNullOrWhiteSpace(text.Substring(previousEnd, start - previousEnd));
					previousWord = word;
					previousEnd = start + word.Length;
					if(IsIgnored(word))
						continue;
					if(repeated) {
						if(!IsOn(OptionsSpelling.IgnoreRepeatedWords) && RepeatedWordFound != null)
							RepeatedWordFound(this, new RepeatedWordFoundEventArgs(word, new IntPosition(start), new IntPosition(word.Length)));
						continue;
					}
					if(dictionaries.Any(d => d.Contains(word)))
						continue;
					if(NotInDictionaryWordFound != null)
						NotInDictionaryWordFound(this, new NotInDictionaryWordFoundEventArgs(word, new IntPosition(start), new IntPosition(word.Length), GetSuggestions(dictionaries, word)));
				}
			}
		}
		bool IsOfCulture(ISpellCheckerDictionary dictionary) {
			CultureInfo culture = dictionary.Culture ?? CultureInfo.InvariantCulture;
			return culture.Equals(CultureInfo.InvariantCulture) || Culture == null || Culture.Equals(CultureInfo.InvariantCulture) || culture.Equals(Culture);
		}
		bool IsIgnored(string word) {
			if(word.All(char.IsDigit))
				return true;
			if(word.Any(char.IsDigit) && IsOn(OptionsSpelling.IgnoreWordsWithNumbers))
				return true;
			bool hasLower = word.Any(char.IsLower);
			if(!hasLower && word.Length > 1 && IsOn(OptionsSpelling.IgnoreUpperCaseWords))
				return true;
			return hasLower && word.Skip(1).Any(char.IsUpper) && IsOn(OptionsSpelling.IgnoreMixedCaseWords);
		}
		static bool IsOn(DefaultBoolean value) {
			return value == DefaultBoolean.True;
		}
		SuggestionCollection GetSuggestions(List<ISpellCheckerDictionary> dictionaries, string word) {
			var suggestions = dictionaries.SelectMany(d => d.Suggest(word)).Distinct()
				.Select(s => new { Text = s, Distance = GetDistance(word.ToLowerInvariant(), s.ToLowerInvariant()) })
				.Where(s => s.Distance <= LevenshteinDistance)
				.Take(SuggestionCount)
				.Select(s => s.Text);
			return new SuggestionCollection(suggestions);
		}
		static int GetDistance(string a, string b) {
			int[] row = Enumerable.Range(0, b.Length + 1).ToArray();
			for(int i = 1; i <= a.Length; i++) {
				int diagonal = row[0];
				row[0] = i;
				for(int j = 1; j <= b.Length; j++) {
					int above = row[j];
					row[j] = Math.Min(Math.Min(row[j] + 1, row[j - 1] + 1), diagonal + (a[i - 1] == b[j - 1] ? 0 : 1));
					diagonal = above;
				}
			}
			return row[b.Length];
		}
		public void Dispose() {
			Dictionaries.Clear();
		}
	}
}
