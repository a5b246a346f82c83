/*
 * Renders the rich edit control with one named dialog loaded and checks the resulting HTML with
 * regular expressions. Render gives the markup, Shown reduces it to a map from element id to
 * caption, and DialogCheck walks an expected list of editors in order. For each editor,
 * DialogCheck requires exactly one matching id, the expected caption, and a position after the
 * previous editor. Every call to Render happens inside Isolated.Run. The nested DialogsPage class
 * instead requests a dialog page from the running site and reads its exit code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Localization.Internal;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using Xunit;
using Isolated = Enterprise.Tests.BugTrackerApiTests.Isolated;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// The dialogs render in the rich edit's dialog popup as the control loads them. Rendering encodes through
    /// System.Web (see RibbonItemTests): each check renders in its own domain.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Fixes the ID to "RichEdit" so rendered ids carry a known prefix, such as "RichEdit_REDC"
        /// asserted below. The dialog is loaded before RenderControl because the checks expect its
        /// markup in the single rendered string.
        /// </summary>
        private static string Render(ASPxRichEdit richEdit, string form)
        {
            richEdit.ID = "RichEdit";
            richEdit.LoadDialogForm(form);
            var writer = new StringWriter();
            richEdit.RenderControl(new HtmlTextWriter(writer));
            return writer.ToString();
        }

        // Each element's id with its caption: the text of the label for it, a button's text, or "".
        private static Dictionary<string, string> Shown(string html)
        {
            var shown = new Dictionary<string, string>();
            // The first pass takes every opening tag with an id attribute and the text up to the
            // next tag. Only a button keeps that text as its caption, so `<button id="X_BtnNext">
            // Next </button>` gives "X_BtnNext" → "Next", and an input gives "".
            foreach (Match m in Regex.Matches(html, "<(?<tag>\\w+)[^>]* id=\"(?<id>[^\"]+)\"[^>]*>(?<text>[^<]*)"))
                shown[m.Groups["id"].Value] = m.Groups["tag"].Value == "button" ? m.Groups["text"].Value.Trim() : "";
            // The second pass runs after the first so a label's text overwrites the "" stored for
            // the element it points at. For example, `<label for="X_TxbFind">Find</label>` sets
            // TxbFind to "Find". A label target that the first pass missed is added here.
            foreach (Match m in Regex.Matches(html, "<label for=\"(?<id>[^\"]+)\"[^>]*>(?<text>[^<]*)</label>"))
                shown[m.Groups["id"].Value] = m.Groups["text"].Value.Trim();
            return shown;
        }

        /// <summary>
        /// Renders the dialog and checks its editors ("ID=Caption", in the order they are shown).
        /// </summary>
        [Serializable]
        private sealed class DialogCheck
        {
            public string Form;
            public string[] Editors;

            public void Run()
            {
                var html = Render(new ASPxRichEdit(), Form);
                Assert.Contains("id=\"RichEdit_REDC\"", html);
                var shown = Shown(html);
                // Starts below every possible IndexOf result, so the first editor may sit
                // anywhere, and each later one must come strictly after it.
                var position = -1;
                foreach (var editor in Editors)
                {
                    // Only the part before the first '=' is the id. The whole entry is compared
                    // again at the Assert.Equal below, so an entry such as "LsbResult=" demands an
                    // empty caption.
                    var id = editor.Split('=')[0];
                    // Rendered ids carry container prefixes such as
                    // "RichEdit_REDC_InsertTableCellsForm_MainFormLayout_", so a suffix match
                    // after '_' is accepted. "RblCellOperation" still finds only the list itself,
                    // because "..._RblCellOperation_RB0" does not end with "_RblCellOperation".
                    var found = shown.Keys.Where(k => k == id || k.EndsWith("_" + id)).ToList();
                    Assert.True(found.Count == 1, Form + " shows " + id + " " + found.Count + " times");
                    Assert.Equal(editor, id + "=" + shown[found[0]]);
                    // The position of the first id attribute naming this element is measured
                    // ordinally, so the editors list must follow document order.
                    var at = html.IndexOf("id=\"" + found[0] + "\"", StringComparison.Ordinal);
                    Assert.True(at > position, Form + " shows " + id + " out of order");
                    position = at;
                }
            }
        }

        /// <summary>
        /// Each row names a dialog and its editors in the order they are rendered. An entry with
        /// nothing after '=' expects an element that is neither a button nor the target of a label.
        /// </summary>
        [Theory]
        [InlineData("Alert", new[] { "BtnSubmit=OK" })]
        [InlineData("FindReplace", new[] { "TxbFind=Find", "TxbReplace=Replace with", "RichEdit_dxSearchResultLabel=Results", "LsbResult=",
            "ChkMatchCase=Match case", "BtnReplaceAll=Replace All", "BtnReplace=Replace", "BtnPrevious=Previous", "BtnNext=Next" })]
        [InlineData("InsertMergeField", new[] { "TxbSearch=Fields", "LsbFields=", "BtnSubmit=Insert", "BtnCancel=Close" })]
        [InlineData("InsertTableCells", new[] { "RblCellOperation=", "RblCellOperation_RB0=Shift cells right", "RblCellOperation_RB1=Shift cells down",
            "RblCellOperation_RB2=Insert entire row", "RblCellOperation_RB3=Insert entire column", "BtnSubmit=OK", "BtnCancel=Cancel" })]
        [InlineData("SplitTableCells", new[] { "SpnColumnsNumber=Number of columns", "SpnRowsNumber=Number of rows", "ChkMergeCells=Merge cells before split",
            "BtnSubmit=OK", "BtnCancel=Cancel" })]
        [InlineData("LayoutOptions", new[] { "RbtHorizontalAlignment=Alignment", "CbxHorizontalAlignmentRelativeTo=relative to", "SpnHorizontalAbsPosition=",
            "CbxVerticalBelow=below", "ChkLockAnchor=Lock Anchor", "BtnPreset 0=", "RblWrapText=", "SpnTop=", "SpnBottom=", "SpnAbsoluteHeight=",
            "SpnRotation=Rotation", "ChkScale=Lock aspect ratio", "LblOriginalWidth=Width", "SpnTopMargin=", "BtnSubmit=OK", "BtnCancel=Cancel" })]
        [InlineData("OpenFile", new[] { "FileManager=", "BtnSubmit=OK", "BtnCancel=Cancel" })]
        [InlineData("SelectFolder", new[] { "FileManager=", "BtnSubmit=Select", "BtnCancleSelect=Cancel" })]
        [InlineData("Spelling", new[] { "MisspelledMemo=", "BtnIgnoreOnce=Ignore Once", "BtnIgnoreAll=Ignore All", "BtnAddToDictionary=Add to Dictionary",
            "SuggestionsListBox=", "BtnDelete=Delete", "BtnChange=Change", "BtnChangeAll=Change All", "BtnOptions=Options", "BtnCancel=Cancel" })]
        public void Dialog_RendersItsEditorsWithIdsAndCaptions(string form, string[] editors)
        {
            Isolated.Run(new DialogCheck { Form = form, Editors = editors }.Run);
        }

        [Fact]
        public void LoadDialogForm_RefusesANameThatIsNoDialog()
        {
            var richEdit = new ASPxRichEdit();
            // Both names are refused with ArgumentException. Nothing renders here, so no isolation
            // is used.
            Assert.Throws<ArgumentException>(() => richEdit.LoadDialogForm("RichEditDialogBase"));
            Assert.Throws<ArgumentException>(() => richEdit.LoadDialogForm("Font"));
        }

        [Fact]
        public void InsertMergeField_ListsTheDataSourcesFields()
        {
            Isolated.Run(() =>
            {
                var fields = new DataTable();
                // The caption "First Name" is set, but the options asserted below show the column
                // name "FirstName", so the list is filled from column names. The first option
                // comes out selected.
                fields.Columns.Add("FirstName").Caption = "First Name";
                fields.Columns.Add("City");
                var html = Render(new ASPxRichEdit { DataSource = fields }, "InsertMergeField");
                Assert.Matches("<option value=\"FirstName\" selected=\"selected\">\\s*FirstName\\s*</option><option value=\"City\">\\s*City\\s*</option>", html);
                // When the list has fields, the list carries no data-client-enabled attribute.
                Assert.DoesNotContain("data-client-enabled", html);

                var empty = Render(new ASPxRichEdit(), "InsertMergeField");
                // Without a data source, the field list is marked data-client-enabled="false" and
                // holds no options.
                Assert.Matches("id=\"[^\"]*_LsbFields\"[^>]*data-client-enabled=\"false\"", empty);
                Assert.DoesNotContain("<option", empty);
            });
        }

        [Fact]
        public void LayoutOptions_FillsItsListsAndLocalizesItsTabs()
        {
            Isolated.Run(() =>
            {
                var html = Render(new ASPxRichEdit { MeasurementUnit = RichEditUnit.Inch }, "LayoutOptions");
                // The four tabs appear in this order with localized captions. The Position tab
                // alone is asserted next as disabled on the client.
                Assert.Equal(new[] { "Position", "Text Wrapping", "Size", "Margins" },
                    Regex.Matches(html, "<li data-tab=\"\\w+\"[^>]*>([^<]*)</li>").Cast<Match>().Select(m => m.Groups[1].Value));
                Assert.Contains("<li data-tab=\"Position\" data-client-enabled=\"false\">", html);
                // Finds the select whose id ends in "_" + id, splits its inner HTML on `value="`,
                // and keeps each text up to the next quote. For example, `<option
                // value="3">…<option value="0">` gives { "3", "0" }.
                Func<string, string[]> values = id => Regex.Match(html, "<select[^>]* id=\"[^\"]*_" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline)
                    .Groups[1].Value.Split(new[] { "value=\"" }, StringSplitOptions.None).Skip(1).Select(v => v.Substring(0, v.IndexOf('"'))).ToArray();
                Assert.Equal(new[] { "3", "0", "1", "4", "5", "6", "7", "2" }, values("CbxVerticalBelow"));
                // Both "relative to" lists offer the same values in the same order.
                Assert.Equal(values("CbxHorizontalAlignmentRelativeTo"), values("CbxHorizontalAbsToTheRightOf"));
                // With the inch unit set above, the spin editor's display format ends in an
                // HTML-encoded double quote.
                Assert.Matches("<input type=\"number\" min=\"0\" max=\"22\" value=\"\" data-display-format=\"\\{0\\}&quot;\" id=\"[^\"]*_SpnTopMargin\"", html);
                Assert.Matches("name=\"[^\"]*RblWrapText\" value=\"0\" checked=\"checked\"", html);
            });
        }

        [Fact]
        public void OpenFile_StartsInTheCurrentDocumentsFolderBelowTheWorkDirectory()
        {
            Isolated.Run(() =>
            {
                // A Guid-named folder under the temp path keeps runs apart. It holds
                // "Letters/June.txt" and "Notes.txt" at its root.
                var work = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(work, "Letters"));
                File.WriteAllText(Path.Combine(work, "Letters", "June.txt"), "");
                File.WriteAllText(Path.Combine(work, "Notes.txt"), "");
                try
                {
                    var richEdit = new ASPxRichEdit { WorkDirectory = work };
                    // The current file lies in "Letters" below the work directory. The initial
                    // folder is therefore "/Letters", relative to the root, and only that folder's
                    // June.txt is listed.
                    richEdit.CurrentSession.CurrentFileName = Path.Combine(work, "Letters", "June.txt");
                    var html = Render(richEdit, "OpenFile");
                    Assert.Contains("data-root-folder=\"" + work + "\" data-initial-folder=\"/Letters\"", html);
                    Assert.Contains("<li class=\"dxfm-file\">June.txt</li>", html);
                    Assert.DoesNotContain("Notes.txt", html);

                    richEdit = new ASPxRichEdit { WorkDirectory = work };
                    // A current file outside the work directory gives an empty initial folder. The
                    // root listing then shows the Letters folder and Notes.txt.
                    richEdit.CurrentSession.CurrentFileName = Path.Combine(Path.GetTempPath(), "Elsewhere.txt");
                    html = Render(richEdit, "SelectFolder");
                    Assert.Contains("data-initial-folder=\"\"", html);
                    Assert.Contains("<li class=\"dxfm-folderItem\">Letters</li>", html);
                    Assert.Contains("<li class=\"dxfm-file\">Notes.txt</li>", html);
                }
                finally
                {
                    // Deletes recursively in finally, so the folder goes even when an assertion
                    // above fails.
                    Directory.Delete(work, true);
                }
            });
        }

        [Fact]
        public void Spelling_OptionsButtonTakesTheActiveLocalizersText()
        {
            Isolated.Run(() =>
            {
                ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Options);
                // Replaces the active localizer after a first lookup through the current one. The
                // rendered buttons must then carry the replacement's text.
                XtraLocalizer<ASPxRichEditStringId>.SetActiveLocalizerProvider(new ActiveLocalizerProvider<ASPxRichEditStringId>(new MarkedLocalizer()));
                var html = Render(new ASPxRichEdit(), "Spelling");
                // Both buttons show bracketed text, so the dialog takes its button text from the
                // active localizer.
                Assert.Matches("id=\"[^\"]*_BtnOptions\"[^>]*>\\[Options\\]</button>", html);
                Assert.Matches("id=\"[^\"]*_BtnCancel\"[^>]*>\\[Cancel\\]</button>", html);
            });
        }

        /// <summary>
        /// Wraps every base string in brackets, for example "Options" → "[Options]", so text drawn
        /// from this localizer is recognizable in the HTML.
        /// </summary>
        private sealed class MarkedLocalizer : ASPxRichEditLocalizer
        {
            public override string GetLocalizedString(ASPxRichEditStringId id)
            {
                return "[" + base.GetLocalizedString(id) + "]";
            }
        }

        [Collection(WebSite.Collection)]
        public class DialogsPage
        {
            [Fact]
            public void DialogsPage_RendersTheDialogNamedInItsQuery()
            {
                int exitCode;
                // The full id shows how the dialog's element nests inside the control: RichEdit,
                // REDC, the form, and its layout.
                var html = WebSite.Get("/Dialogs.aspx?form=InsertTableCells", null, out exitCode);
                Assert.Equal(0, exitCode);
                Assert.Contains("id=\"RichEdit_REDC_InsertTableCellsForm_MainFormLayout_RblCellOperation\"", html);
                Assert.Contains(">Insert entire column</label>", html);

                // An unknown form name makes the page request end with a nonzero exit code.
                WebSite.Get("/Dialogs.aspx?form=Nothing", null, out exitCode);
                Assert.NotEqual(0, exitCode);
            }
        }
    }
}
