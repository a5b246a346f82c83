/*
 * Checks how LocalizationGenerator builds one key-to-text set from embedded resource tables. The
 * built-in tables come first and the caller's LocalizationFilesSet after them, and a later table
 * overwrites an earlier one on a shared key. Texts lose their markup markers, expression editor
 * keys get a prefix, and a culture falls back to its parent and then to the neutral table. An
 * optional filter sees each raw entry with its source file and decides whether that entry is kept.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Web.Resources;
using DevExpress.Web.Resources.Native;
using Xunit;

namespace Enterprise.Tests.WebResourcesTests
{
    public class LocalizationGeneratorTests
    {
        /// <summary>
        /// Resource base name of a table shipped in the same assembly; the tests pass it as a
        /// caller file.
        /// </summary>
        private const string DataAccessStrings = "DevExpress.Web.Resources.Localization.DataAccess.UI.LocalizationRes";

        [Fact]
        public void BuiltInSet_MergesTablesStripsMarkersAndPrefixesExpressionEditorKeys()
        {
            var set = LocalizationGenerator.CreateLocalizationSet(new LocalizationFilesSet(), CultureInfo.InvariantCulture);
            // The raw "&Open <u>File</u>" that the filter test sees comes out as "Open File": the
            // ampersand and the tag markers are stripped.
            Assert.Equal("Open File", set["Common_Open"]);
            Assert.Equal("Color", set["ColorPicker_Caption"]);
            Assert.Equal("Next", set["Wizard_Next"]);
            // The general table comes last of the built-ins and wins on a shared key.
            Assert.Equal("Cancel", set["Common_Cancel"]);
            Assert.Equal("OK", set["XtraEditorsExpressionEditor.ButtonOK"]);
            Assert.False(set.ContainsKey("ButtonOK"));
        }

        [Fact]
        public void CallerFiles_ComeAfterTheBuiltInsAndKeepTheirPrefix()
        {
            var assembly = typeof(CldrDataUtils).Assembly;
            // The same table is passed twice, once without and once with the "Caller." prefix, so
            // its keys appear both plain and prefixed.
            var set = LocalizationGenerator.CreateLocalizationSet(
                new LocalizationFilesSet(new ResourceFileInfo(DataAccessStrings, assembly), new ResourceFileInfo(DataAccessStrings, assembly, "Caller.")),
                CultureInfo.InvariantCulture);
            // The caller's plain copy comes after the built-ins and overwrites their "Cancel".
            Assert.Equal("Cancel Wizard", set["Common_Cancel"]);
            Assert.Equal("Data Source Wizard", set["Caller.Wizard_Title"]);
        }

        [Fact]
        public void Culture_FallsBackToParentThenNeutral()
        {
            var german = LocalizationGenerator.CreateLocalizationSet(new LocalizationFilesSet(), CultureInfo.GetCultureInfo("de-DE"));
            // German texts come from de-DE or its parent de, while Wizard_Title has no German
            // entry and keeps the neutral text; French has no table at all, so fr-FR gets the
            // neutral texts.
            Assert.Equal("Öffnen Datei", german["Common_Open"]);
            Assert.Equal("Abbrechen", german["Common_Cancel"]);
            Assert.Equal("Data Source Wizard", german["Wizard_Title"]);
            var french = LocalizationGenerator.CreateLocalizationSet(new LocalizationFilesSet(), CultureInfo.GetCultureInfo("fr-FR"));
            Assert.Equal("Open File", french["Common_Open"]);
        }

        [Fact]
        public void Filter_SeesTheRawEntryAndItsFile()
        {
            var seen = new List<string>();
            var set = LocalizationGenerator.CreateLocalizationSet(new LocalizationFilesSet(), CultureInfo.InvariantCulture,
                (entry, file) =>
                {
                    seen.Add((string)entry.Value);
                    // Only the expression editor table carries a KeyPrefix, so keeping entries of
                    // prefixed files leaves just its two keys.
                    return file.KeyPrefix != null;
                });
            Assert.Contains("&Open <u>File</u>", seen);
            Assert.Equal(new[] { "XtraEditorsExpressionEditor.ButtonOK", "XtraEditorsExpressionEditor.Caption" }, Sorted(set.Keys));
        }

        private static string[] Sorted(IEnumerable<string> keys)
        {
            var list = new List<string>(keys);
            // The ordinal sort gives a fixed order to compare against, so the set's own key order
            // does not matter.
            list.Sort(System.StringComparer.Ordinal);
            return list.ToArray();
        }
    }
}
