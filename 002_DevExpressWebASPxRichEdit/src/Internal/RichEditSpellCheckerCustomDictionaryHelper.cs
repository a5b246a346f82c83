/*
 * Links the rich edit to a custom spell-check dictionary through a GUID. GetCustomDictionaryGuid
 * picks the first custom dictionary whose culture matches the settings culture or is invariant,
 * and has the provider register it. A static registry maps GUIDs to dictionary objects under a
 * lock, so later calls can resolve the dictionary or add words to it by GUID alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using DevExpress.Web.ASPxSpellChecker;
using DevExpress.Web.ASPxSpellChecker.Native;
using DevExpress.XtraSpellChecker;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public static class RichEditSpellCheckerCustomDictionaryHelper {
		public static void AddWordToCustomDictionary(string word, Guid customDictionaryGuid) {
			SpellCheckerCustomDictionary dictionary = GetDictionary(customDictionaryGuid);
			if(dictionary != null)
				dictionary.AddWord(word);
		}
		public static Guid GetCustomDictionaryGuid(ASPxRichEditSpellCheckerSettings settings) {
			foreach(WebDictionary webDictionary in settings.Dictionaries) {
				// A dictionary with InvariantCulture is accepted whatever the settings culture is.
				// When the settings culture is null, GetCulture compares against InvariantCulture.
				if(webDictionary.IsCustomDictionary && (object.Equals(GetCulture(settings), webDictionary.GetCulture()) || Equals(CultureInfo.InvariantCulture, webDictionary.GetCulture())))
					return new RichEditSpellCheckerCustomDictionaryProvider(webDictionary).GetGuid();
			}
			// Guid.Empty means no custom dictionary was found. GetDictionary then returns null
			// unless that key was registered.
			return Guid.Empty;
		}
		public static SpellCheckerCustomDictionary GetDictionary(Guid guid) {
			return RichEditSpellCheckerCustomDictionaries.GetDictionary(guid);
		}
		static CultureInfo GetCulture(ASPxRichEditSpellCheckerSettings settings) {
			return settings.Culture == null ? CultureInfo.InvariantCulture : settings.Culture;
		}
	}
	public static class RichEditSpellCheckerCustomDictionaries {
		/// <summary>
		/// Shared by all requests in the process; every access below happens inside a lock on this
		/// map.
		/// </summary>
		static Dictionary<Guid, SpellCheckerCustomDictionary> DictionaryOfCustomDictionaries = new Dictionary<Guid, SpellCheckerCustomDictionary>();
		public static SpellCheckerCustomDictionary GetDictionary(Guid guid) {
			lock(DictionaryOfCustomDictionaries) {
				if(!DictionaryOfCustomDictionaries.ContainsKey(guid))
					return null;
				return DictionaryOfCustomDictionaries[guid];
			}
		}
		public static Guid CreateNewOrReuseExistingGuid(SpellCheckerCustomDictionary dictionary) {
			lock(DictionaryOfCustomDictionaries) {
				// ContainsValue and FirstOrDefault scan all entries, so an already registered
				// dictionary instance gets back its first GUID instead of a second one.
				if(!DictionaryOfCustomDictionaries.ContainsValue(dictionary)) {
					Guid guid = GenerateNewGuid();
					DictionaryOfCustomDictionaries.Add(guid, dictionary);
					return guid;
				} else
					return DictionaryOfCustomDictionaries.FirstOrDefault(d => d.Value.Equals(dictionary)).Key;
			}
		}
		/// <summary>
		/// Has no lock of its own and relies on the caller holding the map's lock. The loop retries
		/// until the new GUID is not already a key.
		/// </summary>
		static Guid GenerateNewGuid() {
			Guid guid;
			do {
				guid = Guid.NewGuid();
			} while(DictionaryOfCustomDictionaries.ContainsKey(guid));
			return guid;
		}
	}
}
