/*
 * Checks the rich edit settings classes: a new instance holds the defaults its properties declare,
 * Assign copies every value onto another instance, a value set back to its default leaves the
 * changed properties, and the spell checker rejects out-of-range numbers. The assign test pairs
 * originals with fresh copies and calls Assign. It then compares each writable property by
 * reflection and also requires that the original was moved off its default, so an equal value
 * shows a real copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
using Xunit;

namespace Enterprise.Tests.RichEditTests
{
    public class SettingsTests
    {
        /// <summary>
        /// Yields new instances each time it is enumerated; the dialog and upload settings take a
        /// null owner, and the last item is the validation settings inside an upload settings
        /// object.
        /// </summary>
        private static IEnumerable<object> FreshSettings()
        {
            yield return new ASPxRichEditBookmarkSettings();
            yield return new ASPxRichEditRangePermissionSettings();
            yield return new ASPxRichEditHorizontalRulerSettings();
            yield return new ASPxRichEditAuthenticationSettings();
            yield return new ASPxRichEditSpellCheckerSettings();
            yield return new ASPxRichEditOptionsSpelling();
            yield return new RichEditInsertLinkDialogSettings(null);
            yield return new RichEditInsertPictureDialogSettings(null);
            yield return new RichEditSaveFileDialogSettings(null);
            yield return new RichEditDocumentSelectorUploadSettings(null);
            yield return new RichEditDocumentSelectorUploadSettings(null).ValidationSettings;
        }

        [Fact]
        public void FreshSettings_HoldTheDefaultsTheyDeclare()
        {
            foreach (var settings in FreshSettings())
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(settings))
                {
                    // Properties without a DefaultValueAttribute are skipped.
                    var declared = property.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
                    // Equals compares the boxed values, so the declared default must have the
                    // property's own type: an int 0 never equals a long 0, which is why the
                    // message names the declared value's type.
                    if (declared != null)
                        Assert.True(Equals(declared.Value, property.GetValue(settings)),
                            settings.GetType().Name + "." + property.Name + " declares " + declared.Value + " (" + declared.Value?.GetType().Name + ")");
                }
            var selector = new RichEditDocumentSelectorCommonSettings(null);
            // The document selector settings are not in the fresh list and are checked here only
            // for allowing .docx.
            Assert.Contains(".docx", selector.AllowedFileExtensions);
            // The brackets colour default is compared directly, as opaque grey with each of the
            // three channels at 0x7F.
            Assert.Equal(Color.FromArgb(0xFF, 0x7F, 0x7F, 0x7F), new ASPxRichEditRangePermissionSettings().BracketsColor);
        }

        [Fact]
        public void Settings_KeepTheirValuesAndAssignCopiesThem()
        {
            // Every writable property gets a value other than its default, as AssertSameValues
            // requires.
            var bookmarks = new ASPxRichEditBookmarkSettings { Color = Color.Red, Visibility = RichEditBookmarkVisibility.Hidden,
                ConflictNameResolution = ConflictNameAction.Skip, DisplayBookmarksInPdfNavigationPane = PdfBookmarkDisplayMode.Default, CaseSensitiveNames = false };
            var permissions = new ASPxRichEditRangePermissionSettings { BracketsColor = Color.Blue, Visibility = RichEditRangePermissionVisibility.Visible,
                HighlightBracketsColor = Color.Green, HighlightColor = Color.Pink };
            var ruler = new ASPxRichEditHorizontalRulerSettings { Visibility = RichEditRulerVisibility.Hidden, ShowLeftIndent = false, ShowRightIndent = false, ShowTabs = false };
            var authentication = new ASPxRichEditAuthenticationSettings { UserName = "anna", Group = "g", EMail = "a@example.org", Password = "p" };
            foreach (var source in new OptionsPair[] {
                new OptionsPair(bookmarks, new ASPxRichEditBookmarkSettings()),
                new OptionsPair(permissions, new ASPxRichEditRangePermissionSettings()),
                new OptionsPair(ruler, new ASPxRichEditHorizontalRulerSettings()),
                new OptionsPair(authentication, new ASPxRichEditAuthenticationSettings()) })
            {
                // Copy takes the original's values through Assign; the pair type lets one loop
                // hold four different options types.
                source.Copy.Assign(source.Original);
                AssertSameValues(source.Original, source.Copy);
            }

            var spelling = new ASPxRichEditSpellCheckerSettings { Enabled = true, LevenshteinDistance = 0, SuggestionCount = 9, Culture = CultureInfo.GetCultureInfo("de-DE") };
            spelling.OptionsSpelling.IgnoreUpperCaseWords = false;
            spelling.OptionsSpelling.IgnoreMixedCaseWords = false;
            spelling.OptionsSpelling.IgnoreWordsWithNumbers = false;
            spelling.OptionsSpelling.IgnoreRepeatedWords = true;
            spelling.OptionsSpelling.IgnoreEmails = false;
            spelling.OptionsSpelling.IgnoreUri = false;
            var spellingCopy = new ASPxRichEditSpellCheckerSettings();
            // Assign on the spell checker settings must also carry over the nested spelling
            // options, which are compared on their own below.
            spellingCopy.Assign(spelling);
            AssertSameValues(spelling, spellingCopy);
            AssertSameValues(spelling.OptionsSpelling, spellingCopy.OptionsSpelling);

            var saveFile = new RichEditSaveFileDialogSettings(null) { DisplaySectionMode = SaveFileDialogDisplaySectionMode.ShowDownloadSection };
            // The dialog settings are checked only for the one property set, not through
            // AssertSameValues.
            var saveFileCopy = new RichEditSaveFileDialogSettings(null);
            saveFileCopy.Assign(saveFile);
            Assert.Equal(SaveFileDialogDisplaySectionMode.ShowDownloadSection, saveFileCopy.DisplaySectionMode);
            var link = new RichEditInsertLinkDialogSettings(null) { ShowEmailAddressSection = false };
            var linkCopy = new RichEditInsertLinkDialogSettings(null);
            linkCopy.Assign(link);
            Assert.False(linkCopy.ShowEmailAddressSection);
            var picture = new RichEditInsertPictureDialogSettings(null) { ShowFileUploadSection = false };
            var pictureCopy = new RichEditInsertPictureDialogSettings(null);
            pictureCopy.Assign(picture);
            Assert.False(pictureCopy.ShowFileUploadSection);

            // A value set back to its default is no longer kept as a change.
            bookmarks.Visibility = RichEditBookmarkVisibility.Auto;
            // Color stays listed because red is still a change, so the state manager tracks each
            // property on its own.
            Assert.DoesNotContain("Visibility", ((ISettingsWithExternalStateManager)bookmarks).StateManager.ChangedProperties);
            Assert.Contains("Color", ((ISettingsWithExternalStateManager)bookmarks).StateManager.ChangedProperties);
        }

        /// <summary>
        /// Holds an original and the copy to assign into, both typed as BaseOptions so one array
        /// can list different settings types.
        /// </summary>
        private class OptionsPair
        {
            public OptionsPair(DevExpress.Utils.Controls.BaseOptions original, DevExpress.Utils.Controls.BaseOptions copy)
            {
                Original = original;
                Copy = copy;
            }
            public DevExpress.Utils.Controls.BaseOptions Original { get; }
            public DevExpress.Utils.Controls.BaseOptions Copy { get; }
        }

        private static void AssertSameValues(object original, object copy)
        {
            // Only public writable properties without index parameters are compared.
            foreach (var property in original.GetType().GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var value = property.GetValue(original, null);
                Assert.Equal(value, property.GetValue(copy, null));
                // A default instance to compare against: the parameterless constructor where there
                // is one, otherwise a constructor taking one null argument, as the dialog settings
                // need.
                var fresh = Activator.CreateInstance(original.GetType(), original.GetType().GetConstructor(Type.EmptyTypes) == null ? new object[] { null } : new object[0]);
                // Fails for any writable property the test left at its default, so a new writable
                // property on these types must be set by the test before this passes.
                Assert.True(!Equals(value, property.GetValue(fresh, null)), original.GetType().Name + "." + property.Name + " was left at its default by the test");
            }
        }

        [Fact]
        public void SpellChecker_RejectsNegativeDistancesAndCountsBelowOne()
        {
            var settings = new ASPxRichEditSpellCheckerSettings();
            // The limits: -1 is rejected for the distance and 0 for the count, and 0 and 1 are
            // then accepted as the lowest valid values.
            Assert.Throws<ArgumentOutOfRangeException>(() => settings.LevenshteinDistance = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => settings.SuggestionCount = 0);
            settings.LevenshteinDistance = 0;
            settings.SuggestionCount = 1;
            Assert.Equal(0, settings.LevenshteinDistance);
            Assert.Equal(1, settings.SuggestionCount);
        }
    }
}
