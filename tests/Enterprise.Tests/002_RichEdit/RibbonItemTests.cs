/*
 * Renders single ribbon command items to HTML and checks the attributes and caption of each one's
 * opening list item. One helper turns an item's markup into a name-to-value map, with the caption
 * under the key text, and another turns a client command into the integer string that the
 * data-name attribute carries. Each test runs its body through Isolated.Run. Together they check
 * default captions, tooltips, access keys, groups and images, values set by the page, the order of
 * drop-down entries, and how the outline width list fills.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using Xunit;
using Isolated = Enterprise.Tests.BugTrackerApiTests.Isolated;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// Rendering encodes through System.Web, which under Mono empties the domain's application settings (see
    /// 001's Isolated): each test renders in its own domain.
    /// </summary>
    public class RibbonItemTests
    {
        // What the ribbon shows for an item: the attributes of its <li> and its caption.
        private static Dictionary<string, string> Shown(RibbonItemBase item)
        {
            // Renders into an in-memory writer so the markup can be matched as a string.
            var writer = new StringWriter();
            item.Render(new HtmlTextWriter(writer));
            // Anchored at the start, the pattern needs the output to begin with an li tag; it
            // takes the attributes up to the first closing bracket and the caption up to the next
            // tag.
            var li = Regex.Match(writer.ToString(), "^<li (?<attributes>[^>]*)>(?<text>[^<]*)");
            // Only double-quoted attributes with names of word characters and hyphens are read,
            // and ToDictionary throws if a name appears twice; for <li data-name="5" title="Bold">
            // the map holds data-name 5 and title Bold.
            var shown = Regex.Matches(li.Groups["attributes"].Value, "(?<name>[\\w-]+)=\"(?<value>[^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups["name"].Value, m => m.Groups["value"].Value);
            // Set after the attributes, so an attribute actually named text would be overwritten
            // by the caption.
            shown["text"] = li.Groups["text"].Value;
            return shown;
        }

        private static string CommandName(RichEditClientCommand command)
        {
            // Commands are compared as the enum's integer value in decimal, the form the data-name
            // attribute holds.
            return ((int)command).ToString();
        }

        [Fact]
        public void Items_ShowTheirCommandTextsAccessKeyGroupAndImage()
        {
            Isolated.Run(() =>
            {
                var bold = Shown(new RERFontBoldCommand());
                // With no name set, the item's data-name is the number of the command it runs.
                Assert.Equal(CommandName(RichEditClientCommand.ToggleFontBold), bold["data-name"]);
                Assert.Equal(XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonBoldDescription), bold["title"]);
                Assert.Equal("", bold["text"]); // icon-only
                Assert.Equal("1", bold["accesskey"]);
                Assert.Equal("Style", bold["data-group"]);
                Assert.Equal("~/Images/Ribbon/Bold.png", bold["data-image"]);

                var large = Shown(new RERChangeFloatingObjectTextWrapTypeCommand(RibbonItemSize.Large));
                Assert.Equal(XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectTextWrapType), large["text"]);
                Assert.Equal("~/Images/Ribbon/FloatingObjectTextWrapTypeLarge.png", large["data-image"]);
                Assert.Equal("false", large["data-dropdownmode"]);

                var fill = Shown(new RERChangeFloatingObjectFillColor());
                Assert.Equal(XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_NoFloatingObjectFill), fill["data-automatic-caption"]);
                // The automatic value is the OLE colour number of transparent, written in decimal.
                Assert.Equal(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Transparent).ToString(), fill["data-automatic-value"]);
                Assert.Equal("Black", Shown(new RERFontColorCommand())["data-automatic-color"]);
            });
        }

        [Fact]
        public void ValuesSetByThePage_WinOverTheDefaults()
        {
            Isolated.Run(() =>
            {
                // The toggle case command gets another command's name to show that a name set by
                // the page replaces the command number in data-name.
                var item = new RERToggleCaseCommand { Name = "italic", Text = "&Slanted", ToolTip = "Mine", AccessKey = "Q", SubGroupName = "Own" };
                item.SmallImage.Url = "slanted.png";
                var shown = Shown(item);
                Assert.Equal("italic", shown["data-name"]);
                Assert.Equal("&amp;Slanted", shown["text"]); // only the default caption loses its ampersands
                Assert.Equal("Mine", shown["title"]);
                Assert.Equal("Q", shown["accesskey"]);
                Assert.Equal("Own", shown["data-group"]);
                Assert.Equal("slanted.png", shown["data-image"]);
            });
        }

        [Fact]
        public void DropDowns_ListTheirEntriesInOrder()
        {
            Isolated.Run(() =>
            {
                // Seven spacing entries compared in order, so reordering the drop-down fails here.
                Assert.Equal(new[] {
                        RichEditClientCommand.SetSingleParagraphSpacing, RichEditClientCommand.SetSesquialteralParagraphSpacing,
                        RichEditClientCommand.SetDoubleParagraphSpacing, RichEditClientCommand.AddSpacingBeforeParagraph,
                        RichEditClientCommand.AddSpacingAfterParagraph, RichEditClientCommand.RemoveSpacingBeforeParagraph,
                        RichEditClientCommand.RemoveSpacingAfterParagraph }.Select(CommandName),
                    new RERParagraphLineSpacingCommand().Items.Select(i => Shown(i)["data-name"]));
                var spacingTexts = new RERParagraphLineSpacingCommand().Items.Select(i => Shown(i)["title"]).ToList();
                // Each entry's tooltip must differ from the others; a duplicate makes the distinct
                // count smaller.
                Assert.Equal(spacingTexts.Count, spacingTexts.Distinct().Count());

                var wrap = new RERChangeFloatingObjectTextWrapTypeCommand().Items.Select(Shown).ToList();
                // Eight entries; the last opens the layout options and starts a new group.
                Assert.Equal(8, wrap.Count);
                Assert.Equal(CommandName(RichEditClientCommand.SetFloatingObjectInlineTextWrapType), wrap[0]["data-name"]);
                Assert.Equal(CommandName(RichEditClientCommand.ShowLayoutOptionsForm), wrap[7]["data-name"]);
                Assert.Equal("true", wrap[7]["data-begingroup"]);

                var alignment = new RERChangeFloatingObjectAlignmentCommand().Items.Select(Shown).ToList();
                // Ten entries, checked by access key in the order listed.
                Assert.Equal(new[] { "TL", "TC", "TR", "ML", "MC", "MR", "BL", "BC", "BR", "L" }, alignment.Select(a => a["accesskey"]));

                // The bring-forward and send-backward placeholders each hold three entries in the
                // order given.
                Assert.Equal(new[] { RichEditClientCommand.FloatingObjectBringForward, RichEditClientCommand.FloatingObjectBringToFront,
                        RichEditClientCommand.FloatingObjectBringInFrontOfText }.Select(CommandName),
                    new RERFloatingObjectBringForwardPlaceholderCommand().Items.Select(i => Shown(i)["data-name"]));
                Assert.Equal(new[] { RichEditClientCommand.FloatingObjectSendBackward, RichEditClientCommand.FloatingObjectSendToBack,
                        RichEditClientCommand.FloatingObjectSendBehindText }.Select(CommandName),
                    new RERFloatingObjectSendBackwardPlaceholderCommand().Items.Select(i => Shown(i)["data-name"]));
            });
        }

        [Fact]
        public void OutlineWidth_OffersTheWidthsOnceAsIntegers()
        {
            Isolated.Run(() =>
            {
                var width = new RERChangeFloatingObjectOutlineWidthCommand();
                // A new outline width command starts with no entries until FillItems adds them.
                Assert.Empty(width.Items);
                width.FillItems();
                // The second FillItems call must leave the same ten entries, not twenty.
                width.FillItems();
                // Compared as objects, so the values must be boxed ints; a decimal or double 5
                // would not be equal.
                Assert.Equal(new object[] { 0, 5, 10, 15, 20, 30, 45, 60, 90, 120 }, width.Items.Select(i => i.Value));
                Assert.Equal("0.25 pt", width.Items[1].Text);
                // The combo box value type is int too, matching the integer values.
                Assert.Equal(typeof(int), width.PropertiesComboBox.ValueType);
                Assert.Equal(CommandName(RichEditClientCommand.ChangeFloatingObjectOutlineWidth), Shown(width)["data-name"]);
            });
        }
    }
}
