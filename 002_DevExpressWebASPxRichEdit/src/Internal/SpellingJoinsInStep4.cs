using System;
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	// Placeholder until step 4 (issue 12) builds RichEditSpellCheckerController.cs and
	// RichEditSpellCheckerCustomDictionaryHelper.cs: CheckSpellingCommand and AddWordToDictionaryCommand compile
	// against these members; spelling is not checked in step 3. Step 4 deletes this file.
	public class RichEditSpellCheckerController : IDisposable {
		public RichEditSpellCheckerController(ASPxRichEditSpellCheckerSettings settings, Guid customDictionaryGuid) {
			throw new NotSupportedException("Spell checking joins in step 4.");
		}
		public List<Hashtable> CheckSpelling(string textToCheck) {
			throw new NotSupportedException("Spell checking joins in step 4.");
		}
		public void Dispose() {
		}
	}
	public static class RichEditSpellCheckerCustomDictionaryHelper {
		public static void AddWordToCustomDictionary(string word, Guid customDictionaryGuid) {
			throw new NotSupportedException("Custom dictionaries join in step 4.");
		}
	}
}
