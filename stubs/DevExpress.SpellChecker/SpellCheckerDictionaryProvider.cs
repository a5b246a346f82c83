// Stand-in for the vendor's web spell checker dictionary provider: makes the engine's dictionary (Dictionaries.cs)
// for a dictionary a page configures, its files resolved from application-relative paths, and keeps loaded
// dictionaries by cache key for the process, as the server's cache would.
using System.Collections.Generic;
using DevExpress.Web.Internal;
using DevExpress.XtraSpellChecker;

namespace DevExpress.Web.ASPxSpellChecker {
	public class SpellCheckerDictionaryProvider {
		static readonly Dictionary<string, ISpellCheckerDictionary> LoadedDictionaries = new Dictionary<string, ISpellCheckerDictionary>();
		ISpellCheckerDictionary dictionary;
		public SpellCheckerDictionaryProvider(WebDictionary dictionary) {
			WebDictionary = dictionary;
		}
		protected WebDictionary WebDictionary { get; private set; }
		/// <summary>A new, not yet loaded, dictionary for the configured one.</summary>
		public ISpellCheckerDictionary Dictionary {
			get {
				if(dictionary == null)
					dictionary = CreateDictionary();
				return dictionary;
			}
		}
		/// <summary>The loaded dictionary, shared by all who ask under its cache key.</summary>
		public ISpellCheckerDictionary GetDictionary() {
			lock(LoadedDictionaries) {
				ISpellCheckerDictionary result;
				if(!LoadedDictionaries.TryGetValue(WebDictionary.GetCacheKey(), out result)) {
					result = Dictionary;
					if(!result.Loaded)
						result.Load();
					LoadedDictionaries[WebDictionary.GetCacheKey()] = result;
				}
				return result;
			}
		}
		ISpellCheckerDictionary CreateDictionary() {
			string path = UrlUtils.ResolvePhysicalPath(WebDictionary.DictionaryPath);
			if(WebDictionary is ASPxSpellCheckerCustomDictionary)
				return new SpellCheckerCustomDictionary(path, WebDictionary.Culture, ((ASPxSpellCheckerCustomDictionary)WebDictionary).EncodingName);
			if(WebDictionary is ASPxSpellCheckerDictionary)
				return new SpellCheckerDictionary(path, WebDictionary.Culture, ((ASPxSpellCheckerDictionary)WebDictionary).EncodingName);
			if(WebDictionary is ASPxSpellCheckerISpellDictionary)
				return new SpellCheckerDictionary(path, WebDictionary.Culture, ((ASPxSpellCheckerISpellDictionary)WebDictionary).EncodingName);
			if(WebDictionary is ASPxSpellCheckerOpenOfficeDictionary)
				return new SpellCheckerHunspellDictionary(path, UrlUtils.ResolvePhysicalPath(((ASPxSpellCheckerOpenOfficeDictionary)WebDictionary).GrammarPath), WebDictionary.Culture);
			return new SpellCheckerHunspellDictionary(path, UrlUtils.ResolvePhysicalPath(((ASPxHunspellDictionary)WebDictionary).GrammarPath), WebDictionary.Culture);
		}
	}
}
