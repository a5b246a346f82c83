/*
 * Checks the preset style preview images drawn in memory, then requests custom resources and the
 * rich edit page from the served site and inspects what comes back. The preview test calls the
 * preset styles helper directly. The nested page tests fetch each resource by name through one
 * helper, parse JSON straight from it or pull single assignments out of the localization script,
 * and compare counts against the same helper's preset style lists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Model;
using Xunit;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// The preset styles' preview images; the web resources the client asks for and the child controls, as the
    /// WebHost's page serves them (the resource URL and rendering go through System.Web, see RibbonItemTests).
    /// </summary>
    public class ResourcesTests
    {
        /// <summary>
        /// Under libgdiplus the sample text of a character or paragraph preview is not drawn (its line box is as
        /// high as its layout box, and the typographic format's line limit drops it; see the README): those
        /// previews are checked for their size, the table previews for what they draw.
        /// </summary>
        [Fact]
        public void PresetStyles_DrawTheirPreviewImages()
        {
            // First throws if no preset paragraph style has this exact name, so a renamed style
            // fails here rather than further on.
            ParagraphStyle heading = RichEditPresetStylesHelper.PresetParagraphStyles.First(s => s.StyleName == "heading 1");
            Assert.Equal(new Size(60, 32), RichEditPresetStylesHelper.GetParagraphStyleImage(heading).Size);
            TableStyle table = RichEditPresetStylesHelper.PresetTableStyles.First(s => s.StyleName == "Grid Table 5 Dark");
            // The table preview is exported as PNG bytes and decoded back into a bitmap, which the
            // using block disposes after its pixels are read.
            using (var bitmap = new Bitmap(new MemoryStream(RichEditPresetStylesHelper.GetTableStyleImage(table).GetImageBytes(OfficeImageFormat.Png))))
            {
                Assert.Equal(new Size(60, 36), bitmap.Size);
                // Reads every pixel, 60 by 36 or 2160 of them, and counts the distinct ARGB
                // values; an image filled with one colour would give 1.
                var colours = Enumerable.Range(0, bitmap.Width).SelectMany(x => Enumerable.Range(0, bitmap.Height).Select(y => bitmap.GetPixel(x, y).ToArgb())).Distinct().Count();
                Assert.True(colours >= 5, "the table preview draws its style's shadings and borders: " + colours + " colours");
            }
        }

        /// <summary>
        /// Tests in the same xUnit collection run one after another, not in parallel with each
        /// other.
        /// </summary>
        [Collection(WebSite.Collection)]
        public class RichEditPage
        {
            // The custom web resource NAME as the page serves it.
            private static string Resource(string name)
            {
                int exitCode;
                // The name goes into the query string as it is, unescaped; the call also reports
                // an exit code, which must be zero before the text is used.
                var text = WebSite.Get("/RichEdit.aspx?resource=" + name, null, out exitCode);
                Assert.Equal(0, exitCode);
                return text;
            }

            // The JSON the script assigns to TARGET.
            private static T Assigned<T>(string script, string target)
            {
                // Single needs exactly one line that begins with the target directly followed by
                // an equals sign; no such line, or several, throws.
                string line = script.Split('\n').Single(l => l.StartsWith(target + "=", StringComparison.Ordinal));
                // Skips the target and its equals sign and trims trailing semicolons: for a target
                // of 5 characters the JSON starts at index 6.
                return HtmlConvertor.FromJSON<T>(line.Substring(target.Length + 1).TrimEnd(';'));
            }

            [Fact]
            public void WebResources_GiveTheLoadingImageFontsPresetStylesAndLocalizationScript()
            {
                Assert.StartsWith("/WebResource.axd?d=", Resource("ImageLoadingUrl"));
                Assert.Equal(WebFontInfoCache.DefaultFonts.Length, HtmlConvertor.FromJSON<ArrayList>(Resource("RichEditDefaultFonts")).Count);

                var styles = HtmlConvertor.FromJSON<Hashtable>(Resource("RichEditPresetStyles"));
                // The preset styles object must have exactly these four keys, compared after
                // sorting as strings.
                Assert.Equal(new[] { "0", "1", "2", "6" }, styles.Keys.Cast<string>().OrderBy(k => k));
                // Key 1 holds one entry per preset paragraph style and key 2 one per preset table
                // style.
                Assert.Equal(RichEditPresetStylesHelper.PresetParagraphStyles.Count, ((ArrayList)styles["1"]).Count);
                Assert.Equal(RichEditPresetStylesHelper.PresetTableStyles.Count, ((ArrayList)styles["2"]).Count);
                var caches = (Hashtable)styles["6"];
                // The cache keys are the enum members' integer values written as strings, the form
                // the JSON uses.
                Assert.NotEmpty((Hashtable)caches[((int)JSONDocumentCachesExportLocation.CharacterPropertiesCache).ToString()]);
                Assert.NotEmpty((Hashtable)caches[((int)JSONDocumentCachesExportLocation.TableCellPropertiesCache).ToString()]);

                string script = Resource("RichEditLocalization");
                var titles = Assigned<Hashtable>(script, "ASPxClientRichEdit.ASPxRichEditDialogList.Titles");
                Assert.Equal("Spelling", titles["Spelling"]);
                var alerts = Assigned<Hashtable>(script, "ASPxClientRichEdit.ASPxRichEditDialogList.AlertTexts");
                Assert.Contains("Ctrl+C", (string)alerts["0"]);
                // Exactly 14 alert texts, so adding or dropping one changes this count.
                Assert.Equal(14, alerts.Count);
                var menu = Assigned<ArrayList>(script, "ASPxClientRichEdit.SpellingPopupMenuItemProperties").Cast<Hashtable>().ToArray();
                // The add to dictionary entry must come last in the spelling popup menu and is
                // named by its command's integer value.
                Assert.Equal(((int)RichEditClientCommand.AddWordToDictionary).ToString(), menu.Last()["name"]);
                Assert.Equal("Add to Dictionary", menu.Last()["text"]);
                Assert.NotEmpty(Assigned<ArrayList>(script, "ASPxClientRichEdit.PopupMenuItemProperties"));
                var names = Assigned<Hashtable>(script, "__aspxRichEdit.StylesManager.presetStylesLocalizedNames");
                // One localized name per preset character, paragraph and table style combined.
                Assert.Equal(RichEditPresetStylesHelper.PresetCharacterStyles.Count + RichEditPresetStylesHelper.PresetParagraphStyles.Count + RichEditPresetStylesHelper.PresetTableStyles.Count, names.Count);
            }

            [Fact]
            public void RichEditPage_RendersTheChildControls()
            {
                int exitCode;
                var html = WebSite.Get("/RichEdit.aspx?dir=rtl", null, out exitCode);
                Assert.Equal(0, exitCode);
                string[] ids = { "RichEdit_View", "RichEdit_QSPBE", "RichEdit_QSPPrevBtn", "RichEdit_QSPCloseBtn", "RichEdit_REPUM", "RichEdit_LP" };
                // IndexOf gives -1 for a missing id, which the positive check rejects; the
                // ascending check then needs the ids in the order listed.
                int[] at = ids.Select(id => html.IndexOf("id=\"" + id + "\"", StringComparison.Ordinal)).ToArray();
                Assert.True(at.All(i => i > 0) && at.SequenceEqual(at.OrderBy(i => i)), string.Join(",", at));
                Assert.Contains("placeholder=\"Find...\"", html);
                Assert.Contains("<div class=\"dxreQuickSearchPanel\">", html);
                // The loading panel carries the direction passed in the query string.
                Assert.Contains("id=\"RichEdit_LP\" class=\"dxlpLoadingPanel\" dir=\"rtl\"", html);
            }
        }
    }
}
