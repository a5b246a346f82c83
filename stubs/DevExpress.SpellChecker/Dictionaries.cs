// Stand-in for the vendor spell checker's dictionaries (DevExpress.XtraSpellChecker), which no registry serves.
// The checking hands on to the NuGet package WeCantSpell.Hunspell: a Hunspell / OpenOffice dictionary is its word
// list read from the .dic and .aff files, a plain (or ISpell) dictionary a word list read from a file of words
// (one a line, affix flags after '/' dropped), a custom dictionary such a list that takes added words and appends
// them to its file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using WeCantSpell.Hunspell;

namespace DevExpress.XtraSpellChecker {
	public interface ISpellCheckerDictionary {
		CultureInfo Culture { get; }
		bool Loaded { get; }
		void Load();
		/// <summary>Whether the word is spelt right by this dictionary.</summary>
		bool Contains(string word);
		IEnumerable<string> Suggest(string word);
	}
	/// <summary>A word list file (one word a line) in the given encoding (UTF-8 when none is named).</summary>
	public class SpellCheckerDictionary : ISpellCheckerDictionary {
		public SpellCheckerDictionary(string dictionaryPath, CultureInfo culture, string encodingName) {
			DictionaryPath = dictionaryPath;
			Culture = culture;
			EncodingName = encodingName;
		}
		public string DictionaryPath { get; private set; }
		public string EncodingName { get; private set; }
		public CultureInfo Culture { get; private set; }
		public bool Loaded { get; private set; }
		protected WordList Words { get; private set; }
		public virtual void Load() {
			Words = CreateWordList();
			Loaded = true;
		}
		protected virtual WordList CreateWordList() {
			Encoding encoding = string.IsNullOrEmpty(EncodingName) ? Encoding.UTF8 : Encoding.GetEncoding(EncodingName);
			return WordList.CreateFromWords(File.ReadAllLines(DictionaryPath, encoding).Select(line => line.Split('/')[0].Trim()).Where(word => word.Length > 0));
		}
		public bool Contains(string word) {
			return Loaded && Words.Check(word);
		}
		public IEnumerable<string> Suggest(string word) {
			return Loaded ? Words.Suggest(word) : Enumerable.Empty<string>();
		}
	}
	/// <summary>A Hunspell dictionary: the word file (.dic) and its affix file (.aff).</summary>
	public class SpellCheckerHunspellDictionary : SpellCheckerDictionary {
		public SpellCheckerHunspellDictionary(string dictionaryPath, string grammarPath, CultureInfo culture) : base(dictionaryPath, culture, null) {
			GrammarPath = grammarPath;
		}
		public string GrammarPath { get; private set; }
		protected override WordList CreateWordList() {
			return WordList.CreateFromFiles(DictionaryPath, GrammarPath);
		}
	}
	/// <summary>The words a user adds: read from its file (none while the file does not exist), and appended to it.</summary>
	public class SpellCheckerCustomDictionary : SpellCheckerDictionary {
		public SpellCheckerCustomDictionary(string dictionaryPath, CultureInfo culture, string encodingName) : base(dictionaryPath, culture, encodingName) {
		}
		protected override WordList CreateWordList() {
			if(string.IsNullOrEmpty(DictionaryPath) || !File.Exists(DictionaryPath))
				return WordList.CreateFromWords(new string[0]);
			return base.CreateWordList();
		}
		public void AddWord(string word) {
			if(!Loaded)
				Load();
			if(!string.IsNullOrEmpty(DictionaryPath))
				File.AppendAllText(DictionaryPath, word + Environment.NewLine, string.IsNullOrEmpty(EncodingName) ? Encoding.UTF8 : Encoding.GetEncoding(EncodingName));
			Words.Add(word);
		}
	}
}
