/*
 * Converts the rich edit spell checker settings to and from a Hashtable keyed by JSON property
 * codes. ToHashtable copies the culture, the enabled flag, the suggestion limits and the
 * OptionsSpelling ignore flags. It then nests one Hashtable per dictionary, keyed by the
 * dictionary's Index and tagged with a type code that decides which path fields are written.
 * FromHashtable reads the same keys into new settings. For each dictionary it creates the class
 * named by the type code and then sets the fields all dictionaries share.
 */
using System;
using System.Collections;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.Office.Services;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Services;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Export;
using DevExpress.Office.Services.Implementation;
using DevExpress.Office;
using DevExpress.XtraRichEdit.Export.Rtf;
using DevExpress.Utils.Internal;
using DevExpress.Internal;
using System.Collections.Generic;
using DevExpress.Office.Drawing;
using DevExpress.Utils.Zip;
using DevExpress.XtraRichEdit.Import.OpenXml;
using DevExpress.Web.ASPxSpellChecker;
using System.Globalization;

namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class SpellCheckerOptionsExporter { 
        public static Hashtable ToHashtable(ASPxRichEditSpellCheckerSettings settings) {
            Hashtable result = new Hashtable();
            // A null culture is written as an empty string. On import that string goes to
            // CultureInfo.GetCultureInfo, which returns the invariant culture rather than null.
            ExportHelper.HtString(result, JSONSpellCheckerOptionsProperty.Culture, 
                settings.Culture != null ? settings.Culture.ToString() : "");
            ExportHelper.HtBool(result, JSONSpellCheckerOptionsProperty.Enabled, settings.Enabled);
            ExportHelper.HtAdd(result, JSONSpellCheckerOptionsProperty.LevenshteinDistance, 
                settings.LevenshteinDistance);
            ExportHelper.HtAdd(result, JSONSpellCheckerOptionsProperty.SuggestionCount, 
                settings.SuggestionCount);
            // The six ignore flags are copied one to one from OptionsSpelling, and FromHashtable
            // reads them back under the same keys.
            ExportHelper.HtBool(result, JSONSpellCheckerOptionsProperty.IgnoreEmails, settings.OptionsSpelling.IgnoreEmails);
            ExportHelper.HtBool(result, JSONSpellCheckerOptionsProperty.IgnoreMixedCaseWords, 
                settings.OptionsSpelling.IgnoreMixedCaseWords);
            ExportHelper.HtBool(result, JSONSpellCheckerOptionsProperty.IgnoreRepeatedWords, 
                settings.OptionsSpelling.IgnoreRepeatedWords);
            ExportHelper.HtBool(result, JSONSpellCheckerOptionsProperty.IgnoreUpperCaseWords, 
                settings.OptionsSpelling.IgnoreUpperCaseWords);
            ExportHelper.HtBool(result, JSONSpellCheckerOptionsProperty.IgnoreUri, settings.OptionsSpelling.IgnoreUri);
            ExportHelper.HtBool(result, JSONSpellCheckerOptionsProperty.IgnoreWordsWithNumbers, 
                settings.OptionsSpelling.IgnoreWordsWithNumbers);
            // This nested table is keyed by each dictionary's Index. Because Hashtable.Add throws
            // on a repeated key, two dictionaries with the same Index make the export fail.
            Hashtable dictionaries = new Hashtable();
            // Culture, CacheKey and DictionaryPath are written for every dictionary. The branches
            // below add the Type code and only the paths that each class carries.
            foreach(WebDictionary dictionary in settings.Dictionaries) {
                Hashtable dictionaryHash = new Hashtable();
                ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.Culture, 
                    dictionary.Culture != null ? dictionary.Culture.ToString() : "");
                ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.CacheKey, dictionary.CacheKey);
                ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.DictionaryPath, dictionary.DictionaryPath);
                // The is checks run in order and the first match wins. A dictionary whose class
                // passes more than one check is exported with the earliest matching type code, and
                // one that matches none gets no Type entry.
                if(dictionary is ASPxSpellCheckerCustomDictionary) {
                    ExportHelper.HtAdd(dictionaryHash, JSONSpellCheckerDictionariesProperty.Type, 
                        (int)JSONSpellCheckerDictionaryTypesProperty.CustomDictionary);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.AlphabetPath, 
                        ((ASPxSpellCheckerCustomDictionary)dictionary).AlphabetPath);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.EncodingName, 
                        ((ASPxSpellCheckerCustomDictionary)dictionary).EncodingName);
                } else if(dictionary is ASPxSpellCheckerDictionary) {
                    // Standard dictionaries carry an alphabet path and an encoding name but no
                    // grammar path.
                    ExportHelper.HtAdd(dictionaryHash, JSONSpellCheckerDictionariesProperty.Type, 
                        (int)JSONSpellCheckerDictionaryTypesProperty.Dictionary);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.AlphabetPath, 
                        ((ASPxSpellCheckerDictionary)dictionary).AlphabetPath);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.EncodingName, 
                        ((ASPxSpellCheckerDictionary)dictionary).EncodingName);
                } else if(dictionary is ASPxSpellCheckerOpenOfficeDictionary) {
                    // OpenOffice dictionaries export only the grammar path on top of the common
                    // fields.
                    ExportHelper.HtAdd(dictionaryHash, JSONSpellCheckerDictionariesProperty.Type, 
                        (int)JSONSpellCheckerDictionaryTypesProperty.OpenOfficeDictionary);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.GrammarPath, 
                        ((ASPxSpellCheckerOpenOfficeDictionary)dictionary).GrammarPath);
                } else if(dictionary is ASPxSpellCheckerISpellDictionary) {
                    // ISpell is the only branch that writes all three values: the alphabet path,
                    // the encoding name and the grammar path.
                    ExportHelper.HtAdd(dictionaryHash, JSONSpellCheckerDictionariesProperty.Type, 
                        (int)JSONSpellCheckerDictionaryTypesProperty.ISpellDictionary);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.AlphabetPath, 
                        ((ASPxSpellCheckerISpellDictionary)dictionary).AlphabetPath);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.EncodingName, 
                        ((ASPxSpellCheckerISpellDictionary)dictionary).EncodingName);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.GrammarPath, 
                        ((ASPxSpellCheckerISpellDictionary)dictionary).GrammarPath);
                } else if(dictionary is ASPxHunspellDictionary) {
                    // Hunspell dictionaries, like OpenOffice ones, export only a grammar path.
                    ExportHelper.HtAdd(dictionaryHash, JSONSpellCheckerDictionariesProperty.Type, 
                        (int)JSONSpellCheckerDictionaryTypesProperty.HunspellDictionary);
                    ExportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.GrammarPath, 
                        ((ASPxHunspellDictionary)dictionary).GrammarPath);
                }
                // FromHashtable does not read this Index key back; it only enumerates the values.
                dictionaries.Add(dictionary.Index, dictionaryHash);
            }
             ExportHelper.HtAdd(result, JSONSpellCheckerOptionsProperty.Dictionaries, dictionaries);
            return result;
        }

        /// <summary>
        /// Builds fresh settings rather than updating existing ones. Each field read here mirrors a
        /// key written by ToHashtable.
        /// </summary>
        public static ASPxRichEditSpellCheckerSettings FromHashtable(Hashtable source) {
            ASPxRichEditSpellCheckerSettings result = new ASPxRichEditSpellCheckerSettings();
            // For example, a culture exported as an empty string because it was null comes back as
            // CultureInfo.InvariantCulture. A name that .NET does not know makes GetCultureInfo
            // throw CultureNotFoundException.
            result.Culture = CultureInfo.GetCultureInfo(JSONImportHelper.HtString(source, JSONSpellCheckerOptionsProperty.Culture, true));
            result.Enabled = JSONImportHelper.HtBool(source, JSONSpellCheckerOptionsProperty.Enabled);
            result.LevenshteinDistance = JSONImportHelper.HtValue<int>(source, JSONSpellCheckerOptionsProperty.LevenshteinDistance);
            result.SuggestionCount = JSONImportHelper.HtValue<int>(source, JSONSpellCheckerOptionsProperty.SuggestionCount);
            result.OptionsSpelling.IgnoreEmails = JSONImportHelper.HtBool(source, JSONSpellCheckerOptionsProperty.IgnoreEmails);
            result.OptionsSpelling.IgnoreMixedCaseWords = JSONImportHelper.HtBool(source, JSONSpellCheckerOptionsProperty.IgnoreMixedCaseWords);
            result.OptionsSpelling.IgnoreRepeatedWords = JSONImportHelper.HtBool(source, JSONSpellCheckerOptionsProperty.IgnoreRepeatedWords);
            result.OptionsSpelling.IgnoreUpperCaseWords = JSONImportHelper.HtBool(source, JSONSpellCheckerOptionsProperty.IgnoreUpperCaseWords);
            result.OptionsSpelling.IgnoreUri = JSONImportHelper.HtBool(source, JSONSpellCheckerOptionsProperty.IgnoreUri);
            result.OptionsSpelling.IgnoreWordsWithNumbers = JSONImportHelper.HtBool(source, JSONSpellCheckerOptionsProperty.IgnoreWordsWithNumbers);
            // Dictionaries are rebuilt from the values of this table, so their order in
            // result.Dictionaries follows Hashtable enumeration, not the exported Index order.
            Hashtable dictionaries = JSONImportHelper.HtValue<Hashtable>(source, JSONSpellCheckerOptionsProperty.Dictionaries);
            WebDictionary dictionary;
            foreach(Hashtable dictionaryHash in dictionaries.Values) {
                // The type code written by ToHashtable selects which dictionary class to create
                // and which path fields to read.
                JSONSpellCheckerDictionaryTypesProperty type = JSONImportHelper.HtValue<JSONSpellCheckerDictionaryTypesProperty>(dictionaryHash, JSONSpellCheckerDictionariesProperty.Type);
                switch(type) {
                    case JSONSpellCheckerDictionaryTypesProperty.CustomDictionary:
                        dictionary = new ASPxSpellCheckerCustomDictionary();
                        ((ASPxSpellCheckerCustomDictionary)dictionary).AlphabetPath = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.AlphabetPath, true);
                        ((ASPxSpellCheckerCustomDictionary)dictionary).EncodingName = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.EncodingName, true);
                        break;
                    // Only the grammar path is read, which matches what the Hunspell export branch
                    // writes.
                    case JSONSpellCheckerDictionaryTypesProperty.HunspellDictionary:
                        dictionary = new ASPxHunspellDictionary();
                        ((ASPxHunspellDictionary)dictionary).GrammarPath = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.GrammarPath, true);
                        break;
                    // ISpell reads all three paths, the same set its export branch writes.
                    case JSONSpellCheckerDictionaryTypesProperty.ISpellDictionary:
                        dictionary = new ASPxSpellCheckerISpellDictionary();
                        ((ASPxSpellCheckerISpellDictionary)dictionary).AlphabetPath = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.AlphabetPath, true);
                        ((ASPxSpellCheckerISpellDictionary)dictionary).EncodingName = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.EncodingName, true);
                        ((ASPxSpellCheckerISpellDictionary)dictionary).GrammarPath = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.GrammarPath, true);
                        break;
                    // As with Hunspell, only the grammar path is restored here.
                    case JSONSpellCheckerDictionaryTypesProperty.OpenOfficeDictionary:
                        dictionary = new ASPxSpellCheckerOpenOfficeDictionary();
                        ((ASPxSpellCheckerOpenOfficeDictionary)dictionary).GrammarPath = 
                            JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.GrammarPath, true);
                        break;
                    // Any code without its own case lands here and yields a standard dictionary
                    // with an alphabet path and an encoding name. That includes the plain
                    // Dictionary code.
                    default:
                        dictionary = new ASPxSpellCheckerDictionary();
                        ((ASPxSpellCheckerDictionary)dictionary).AlphabetPath = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.AlphabetPath, true);
                        ((ASPxSpellCheckerDictionary)dictionary).EncodingName = JSONImportHelper.HtString(
                            dictionaryHash, JSONSpellCheckerDictionariesProperty.EncodingName, true);
                        break;
                }
                // Fields that every dictionary shares are set after the switch, so each case only
                // fills its class-specific paths. An empty culture string again becomes the
                // invariant culture.
                dictionary.Culture = CultureInfo.GetCultureInfo(JSONImportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.Culture, true));
                dictionary.CacheKey = JSONImportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.CacheKey, true);
                dictionary.DictionaryPath = JSONImportHelper.HtString(dictionaryHash, JSONSpellCheckerDictionariesProperty.DictionaryPath, true);
                // Dictionaries are appended to the new settings, so the result holds exactly the
                // entries found in the imported table.
                result.Dictionaries.Add(dictionary);
            }
            return result;
        }
    }
}
