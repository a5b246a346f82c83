// Stand-in for the vendor's web spell checker dictionaries: the collection of dictionaries a page configures for
// a control (copied with Assign) and the dictionary kinds with the files they name; SpellCheckerDictionaryProvider
// (SpellCheckerDictionaryProvider.cs) loads them.
using System.Globalization;

namespace DevExpress.Web.ASPxSpellChecker {
	public abstract class SpellCheckerDictionaryBase {
		internal SpellCheckerDictionaryCollection Collection { get; set; }
		/// <summary>The dictionary's place in its collection, -1 outside one.</summary>
		public int Index { get { return Collection != null ? Collection.IndexOf(this) : -1; } }
	}
	public class SpellCheckerDictionaryCollection : DevExpress.Web.Collection<SpellCheckerDictionaryBase> {
		protected override void InsertItem(int index, SpellCheckerDictionaryBase item) {
			base.InsertItem(index, item);
			item.Collection = this;
		}
		protected override void SetItem(int index, SpellCheckerDictionaryBase item) {
			this[index].Collection = null;
			base.SetItem(index, item);
			item.Collection = this;
		}
		protected override void RemoveItem(int index) {
			this[index].Collection = null;
			base.RemoveItem(index);
		}
		protected override void ClearItems() {
			foreach(SpellCheckerDictionaryBase item in this)
				item.Collection = null;
			base.ClearItems();
		}
	}
	/// <summary>A dictionary file of words for a culture; CacheKey names it in the server's cache.</summary>
	public abstract class WebDictionary : SpellCheckerDictionaryBase {
		public CultureInfo Culture { get; set; }
		public string CacheKey { get; set; }
		public string DictionaryPath { get; set; }
		public bool IsCustomDictionary { get { return this is ASPxSpellCheckerCustomDictionary; } }
		/// <summary>The dictionary's culture, the invariant culture when unset.</summary>
		public CultureInfo GetCulture() {
			return Culture ?? CultureInfo.InvariantCulture;
		}
		/// <summary>The key the loaded dictionary is kept under: CacheKey, else made of its kind, files and culture.</summary>
		public string GetCacheKey() {
			if(!string.IsNullOrEmpty(CacheKey))
				return CacheKey;
			return GetType().Name + "|" + DictionaryPath + "|" + GetGrammarPath() + "|" + GetCulture().Name;
		}
		internal virtual string GetGrammarPath() {
			return null;
		}
	}
	public class ASPxSpellCheckerDictionary : WebDictionary {
		public string AlphabetPath { get; set; }
		public string EncodingName { get; set; }
	}
	/// <summary>The words a user adds.</summary>
	public class ASPxSpellCheckerCustomDictionary : ASPxSpellCheckerDictionary {
	}
	public class ASPxSpellCheckerOpenOfficeDictionary : WebDictionary {
		public string GrammarPath { get; set; }
		internal override string GetGrammarPath() {
			return GrammarPath;
		}
	}
	public class ASPxSpellCheckerISpellDictionary : WebDictionary {
		public string AlphabetPath { get; set; }
		public string EncodingName { get; set; }
		public string GrammarPath { get; set; }
	}
	public class ASPxHunspellDictionary : WebDictionary {
		public string GrammarPath { get; set; }
		internal override string GetGrammarPath() {
			return GrammarPath;
		}
	}
}
