/*
 * Produces the registry GUID for a custom dictionary kept in session state. GetGuid looks for the
 * dictionary under the WebDictionary cache key, and if it is missing, loads it and stores it
 * there. It then registers the session's instance, so repeated calls in one session reuse its
 * GUID. Requires HttpContext.Current with session state enabled.
 */
using System;
using System.Web;
using System.Web.SessionState;
using DevExpress.Web.ASPxSpellChecker;
using DevExpress.Web.ASPxSpellChecker.Native;
using DevExpress.XtraSpellChecker;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class RichEditSpellCheckerCustomDictionaryProvider : SpellCheckerDictionaryProvider {
		public RichEditSpellCheckerCustomDictionaryProvider(WebDictionary dictionary) : base(dictionary) { }
		protected HttpSessionState Session { get { return HttpContext.Current.Session; } }
		public SpellCheckerCustomDictionary Dictionary {
			// Null when the base dictionary is not a SpellCheckerCustomDictionary.
			get { return base.Dictionary as SpellCheckerCustomDictionary; }
		}
		public Guid GetGuid() {
			SpellCheckerCustomDictionary dictionaryFromSession = Session[WebDictionary.GetCacheKey()] as SpellCheckerCustomDictionary;
			if(dictionaryFromSession == null) {
				StoreDictionaryInSession();
				dictionaryFromSession = Session[WebDictionary.GetCacheKey()] as SpellCheckerCustomDictionary;
				// Guid.Empty is returned when loading failed and nothing was stored in the
				// session.
				if(dictionaryFromSession == null)
					return Guid.Empty;
			}
			return RichEditSpellCheckerCustomDictionaries.CreateNewOrReuseExistingGuid(dictionaryFromSession);
		}
		void StoreDictionaryInSession() {
			if(!Dictionary.Loaded)
				Dictionary.Load();
			if(Dictionary.Loaded)
				Session[WebDictionary.GetCacheKey()] = Dictionary;
		}
	}
}
