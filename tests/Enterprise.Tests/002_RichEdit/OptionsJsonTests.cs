/*
 * Sends each kind of option settings through its exporter to a hashtable and through JSON text
 * back to a hashtable. The test then checks either the table's keys or the settings rebuilt from
 * it. Passing through real JSON means values come back in the types a parsed client message has,
 * such as ints for enum values. Only the control options are checked for what they leave out. The
 * other three kinds are rebuilt and compared field by field, including a zoom limit with no upper
 * bound and three kinds of dictionary.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxSpellChecker;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit;
using Xunit;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// The control's option settings (behaviour, capabilities, spell checker) to the client's JSON and back.
    /// </summary>
    public class OptionsJsonTests
    {
        private static Hashtable ThroughJson(Hashtable table)
        {
            return HtmlConvertor.FromJSON<Hashtable>(HtmlConvertor.ToJSON(table));
        }

        [Fact]
        public void ControlOptions_SendOnlyWhatDiffersFromTheDefaults()
        {
            var settings = new ASPxRichEditSettings();
            var defaults = ThroughJson(ControlOptionsExporter.ToHashtable(settings));
            settings.Behavior.Printing = DocumentCapability.Hidden;
            settings.Behavior.TabMarker = "→";
            settings.Behavior.PageBreakInsertMode = PageBreakInsertMode.CurrentLine;
            settings.Behavior.AcceptsTab = false;
            settings.DocumentCapabilities.Numbering.Simple = DocumentCapability.Disabled;

            var changed = ThroughJson(ControlOptionsExporter.ToHashtable(settings));

            // At the defaults the table holds a single key, so options equal to their defaults are
            // left out.
            Assert.Equal(new[] { "34" }, defaults.Keys.Cast<string>());
            Assert.Equal(0, defaults["34"]);
            // Enum values travel as ints: Hidden as 3, Disabled as 1, and CurrentLine as 1.
            Assert.Equal(3, changed[((int)JSONControlOptionsProperty.Printing).ToString()]);
            Assert.Equal(1, changed[((int)JSONControlOptionsProperty.NumberingSimple).ToString()]);
            Assert.Equal("→", changed[((int)JSONControlOptionsProperty.TabMarker).ToString()]);
            Assert.Equal(1, changed[((int)JSONControlOptionsProperty.PageBreakInsertMode).ToString()]);
            Assert.Equal(false, changed[((int)JSONControlOptionsProperty.AcceptsTab).ToString()]);
            // Six entries means the five asserted above plus one more, so no unchanged option
            // slips in.
            Assert.Equal(6, changed.Count);
        }

        [Fact]
        public void BehaviorOptions_RoundTrip_WithAnInfiniteAndAFiniteZoom()
        {
            var settings = new ASPxRichEditBehaviorSettings { Copy = DocumentCapability.Disabled, FontSource = RichEditBaseValueSource.Control, MinZoomFactor = 0.5f,
                PasteLineBreakSubstitution = LineBreakSubstitute.Space, TabMarker = "»", OvertypeAllowed = false, FullScreen = DocumentCapability.Hidden, RaiseClientEventsOnModificationsViaAPI = true };

            // With MaxZoomFactor untouched, the round trip yields positive infinity. A finite
            // value is then set and must survive as well.
            var infinite = RichEditBehaviorOptionsExporter.FromHashtable(ThroughJson(RichEditBehaviorOptionsExporter.ToHashtable(settings)));
            settings.MaxZoomFactor = 3.5f;
            var finite = RichEditBehaviorOptionsExporter.FromHashtable(ThroughJson(RichEditBehaviorOptionsExporter.ToHashtable(settings)));

            Assert.True(float.IsPositiveInfinity(infinite.MaxZoomFactor));
            Assert.Equal(3.5f, finite.MaxZoomFactor);
            Assert.Equal(0.5f, finite.MinZoomFactor);
            Assert.Equal(DocumentCapability.Disabled, finite.Copy);
            Assert.Equal(RichEditBaseValueSource.Control, finite.FontSource);
            Assert.Equal(LineBreakSubstitute.Space, finite.PasteLineBreakSubstitution);
            Assert.Equal("»", finite.TabMarker);
            Assert.False(finite.OvertypeAllowed);
            Assert.Equal(DocumentCapability.Hidden, finite.FullScreen);
            Assert.True(finite.RaiseClientEventsOnModificationsViaAPI);
        }

        [Fact]
        public void DocumentCapabilities_RoundTrip_WithTheNumberingFlattened()
        {
            var settings = new ASPxRichEditDocumentCapabilitiesSettings { Tables = DocumentCapability.Disabled, InlineShapes = DocumentCapability.Hidden };
            settings.Numbering.MultiLevel = DocumentCapability.Enabled;

            var table = ThroughJson(DocumentCapabilitiesOptionsExporter.ToHashtable(settings));
            var copy = DocumentCapabilitiesOptionsExporter.FromHashtable(table);

            // The numbering sub-settings appear as flat keys in the same table. Enabled travels as
            // 2.
            Assert.Equal(2, table[((int)JSONDocumentCapabilitiesOptionsProperty.NumberingMultiLevel).ToString()]);
            Assert.IsType<ASPxRichEditDocumentCapabilitiesSettings>(copy);
            Assert.Equal(DocumentCapability.Disabled, copy.Tables);
            Assert.Equal(DocumentCapability.Hidden, copy.InlineShapes);
            Assert.Equal(DocumentCapability.Enabled, copy.Numbering.MultiLevel);
            // A numbering capability left unset comes back as Default.
            Assert.Equal(DocumentCapability.Default, copy.Numbering.Bulleted);
        }

        [Fact]
        public void SpellCheckerOptions_RoundTrip_WithEachKindOfDictionary()
        {
            var settings = new ASPxRichEditSpellCheckerSettings { Enabled = true, Culture = CultureInfo.GetCultureInfo("de-DE"), SuggestionCount = 7 };
            settings.OptionsSpelling.IgnoreUri = true;
            settings.Dictionaries.Add(new ASPxSpellCheckerCustomDictionary { DictionaryPath = "~/custom.dic", AlphabetPath = "~/abc.txt", Culture = CultureInfo.GetCultureInfo("de-DE"), CacheKey = "custom" });
            settings.Dictionaries.Add(new ASPxHunspellDictionary { DictionaryPath = "~/de.dic", GrammarPath = "~/de.aff" });
            settings.Dictionaries.Add(new ASPxSpellCheckerISpellDictionary { DictionaryPath = "~/en.xlg", AlphabetPath = "~/en.txt", GrammarPath = "~/en.aff", EncodingName = "utf-8" });

            var copy = SpellCheckerOptionsExporter.FromHashtable(ThroughJson(SpellCheckerOptionsExporter.ToHashtable(settings)));

            Assert.True(copy.Enabled);
            Assert.Equal("de-DE", copy.Culture.Name);
            Assert.Equal(7, copy.SuggestionCount);
            Assert.True(copy.OptionsSpelling.IgnoreUri);
            // Sorting by path fixes the order, whatever order the round trip produced:
            // "~/custom.dic", "~/de.dic", then "~/en.xlg" give the custom, Hunspell and ISpell
            // dictionaries.
            var dictionaries = copy.Dictionaries.Cast<WebDictionary>().OrderBy(d => d.DictionaryPath).ToList();
            var custom = Assert.IsType<ASPxSpellCheckerCustomDictionary>(dictionaries[0]);
            Assert.Equal("~/abc.txt", custom.AlphabetPath);
            Assert.Equal("custom", custom.CacheKey);
            Assert.Equal("~/de.aff", Assert.IsType<ASPxHunspellDictionary>(dictionaries[1]).GrammarPath);
            var ispell = Assert.IsType<ASPxSpellCheckerISpellDictionary>(dictionaries[2]);
            Assert.Equal("utf-8", ispell.EncodingName);
            // The ISpell dictionary was given no culture and comes back with an empty culture
            // name.
            Assert.Equal("", ispell.Culture.Name);
        }
    }
}
