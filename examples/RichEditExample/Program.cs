/*
 * Dispatches on the command line. Main runs Run and turns a CultureNotFoundException into the
 * usage line and exit code 2. Run first tries the --export, --import and --commands modes, each
 * only with its exact argument count, then lets RunResourcesMode take the arguments, and otherwise
 * reads the first argument as a UI culture. In that default mode the culture is set on the thread
 * before anything localized is produced. Ribbon items then render as HTML, settings objects and
 * their Assign copies are listed through PrintSettings, and PrintOptions, the client events and
 * the localized strings follow.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.XtraRichEdit;

namespace RichEditExample
{
    /// <summary>
    /// A page developer's use of the rich edit's server side: creates ribbon items and settings as a page
    /// would and prints them, with the option settings as the control sends them to its client; or builds a
    /// document from a text file and prints the client's JSON model of it; or reads such JSON into a new
    /// document and prints that document's JSON; or runs a browser's request of editing commands against a
    /// document and prints the response and the changed document.
    /// Usage: RichEditExample.exe [UI-CULTURE]   (default en; de-DE uses the German string resources)
    ///        RichEditExample.exe --export TEXT-FILE
    ///        RichEditExample.exe --import JSON-FILE
    ///        RichEditExample.exe --commands REQUEST-FILE [TEXT-FILE]
    ///        RichEditExample.exe --spell SENTENCE | --download TEXT-FILE | --preview-images FOLDER | --localization [UI-CULTURE]   (Resources.cs)
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// Only the culture error is caught; any other exception leaves Main unhandled.
        /// </summary>
        public static int Main(string[] args)
        {
            try
            {
                return Run(args);
            }
            catch (CultureNotFoundException)
            {
                // An unknown UI-CULTURE, or a mistyped option taken for one.
                Console.Error.WriteLine("usage: RichEditExample.exe [UI-CULTURE] | --export TEXT-FILE | --import JSON-FILE | --commands REQUEST-FILE [TEXT-FILE] | --spell SENTENCE | --download TEXT-FILE | --preview-images FOLDER | --localization [UI-CULTURE]");
                return 2;
            }
        }

        static int Run(string[] args)
        {
            // A mode word with the wrong number of arguments, such as --export alone, drops
            // through to the culture branch.
            if (args.Length == 2 && args[0] == "--export")
                return ExportTextFile(args[1]);
            if (args.Length == 2 && args[0] == "--import")
                return ImportJsonFile(args[1]);
            // The text file is optional; without it null is passed.
            if ((args.Length == 2 || args.Length == 3) && args[0] == "--commands")
                return ExecuteRequestFile(args[1], args.Length == 3 ? args[2] : null);
            int resourcesResult;
            // Checked before the culture branch so its own options are not read as a culture name;
            // when it returns true, its result is the exit code.
            if (RunResourcesMode(args, out resourcesResult))
                return resourcesResult;
            var culture = CultureInfo.GetCultureInfo(args.Length > 0 ? args[0] : "en");
            // Set before any item renders and before the localizer is asked, so both use this
            // culture.
            Thread.CurrentThread.CurrentUICulture = culture;

            Console.WriteLine("Ribbon items (as the ribbon renders them):");
            // Only this item gets FillItems, before it goes into the array and is rendered.
            var outlineWidth = new RERChangeFloatingObjectOutlineWidthCommand();
            outlineWidth.FillItems();
            // The last item shows a page overriding Text, ToolTip and Name on a ribbon item.
            RibbonItemBase[] items = {
                new RERFontBoldCommand(), new RERFontItalicCommand(), new RERFontUnderlineCommand(),
                new RERFontColorCommand(RibbonItemSize.Large), new RERFontBackColorCommand(), new RERClearFormattingCommand(),
                new RERToggleCaseCommand(), new RERNumberingListCommand(), new RERIncreaseIndentCommand(),
                new RERAlignLeftCommand(), new RERAlignJustifyCommand(), new RERParagraphLineSpacingCommand(),
                new RERChangeFloatingObjectTextWrapTypeCommand(), new RERChangeFloatingObjectAlignmentCommand(),
                new RERFloatingObjectBringForwardPlaceholderCommand(), new RERFloatingObjectSendBackwardPlaceholderCommand(),
                new RERChangeFloatingObjectFillColor(), new RERChangeFloatingObjectOutlineColorCommand(), outlineWidth,
                new RERFontStrikeoutCommand { Text = "Strike", ToolTip = "Set by the page", Name = "strike" }
            };
            using (var writer = new HtmlTextWriter(Console.Out))
            {
                foreach (var item in items)
                {
                    // WriteLine after each Render puts one item on each output line.
                    item.Render(writer);
                    writer.WriteLine();
                }
            }

            Console.WriteLine();
            Console.WriteLine("Settings (value, and the default it reports where it differs):");
            var bookmarks = new ASPxRichEditBookmarkSettings { Visibility = RichEditBookmarkVisibility.Visible, Color = Color.Red };
            var permissions = new ASPxRichEditRangePermissionSettings { HighlightColor = Color.Yellow };
            var ruler = new ASPxRichEditHorizontalRulerSettings { ShowTabs = false };
            var authentication = new ASPxRichEditAuthenticationSettings { UserName = "anna", Group = "Editors" };
            var spelling = new ASPxRichEditSpellCheckerSettings { Enabled = true, SuggestionCount = 3, Culture = CultureInfo.GetCultureInfo("en-US") };
            spelling.OptionsSpelling.IgnoreRepeatedWords = true;
            var link = new RichEditInsertLinkDialogSettings(null) { ShowEmailAddressSection = false };
            var picture = new RichEditInsertPictureDialogSettings(null);
            var saveFile = new RichEditSaveFileDialogSettings(null) { DisplaySectionMode = SaveFileDialogDisplaySectionMode.ShowServerSection };
            var documentSelector = new RichEditDocumentSelectorCommonSettings(null);
            var upload = new RichEditDocumentSelectorUploadSettings(null);
            // 1048576 bytes is 1024 × 1024, one MiB.
            upload.ValidationSettings.MaxFileSize = 1048576;
            // Nested option objects such as OptionsSpelling and ValidationSettings are listed as
            // entries of their own, since PrintSettings prints only one level of properties.
            object[] settings = { bookmarks, permissions, ruler, authentication, spelling, spelling.OptionsSpelling, link, picture, saveFile, documentSelector, upload, upload.ValidationSettings };
            foreach (var setting in settings)
                PrintSettings(setting);

            Console.WriteLine();
            Console.WriteLine("Copies made with Assign:");
            var bookmarksCopy = new ASPxRichEditBookmarkSettings();
            // Each copy starts from defaults and takes the source's values through Assign;
            // printing them after the originals shows what was carried over.
            bookmarksCopy.Assign(bookmarks);
            var spellingCopy = new ASPxRichEditSpellCheckerSettings();
            spellingCopy.Assign(spelling);
            var saveFileCopy = new RichEditSaveFileDialogSettings(null);
            saveFileCopy.Assign(saveFile);
            foreach (var setting in new object[] { bookmarksCopy, spellingCopy, spellingCopy.OptionsSpelling, saveFileCopy })
                PrintSettings(setting);

            Console.WriteLine();
            PrintOptions(spelling);

            Console.WriteLine();
            Console.WriteLine("Client-side events:");
            var events = new RichEditClientSideEvents { DocumentLoaded = "onDocumentLoaded", SelectionChanged = "function(s, e) { update(s); }" };
            // Each event name is looked up as a public property of the same name. A name without
            // such a property prints bare, and only a non-empty handler gets " = " and its text.
            foreach (var name in events.GetEventNames())
            {
                var property = typeof(RichEditClientSideEvents).GetProperty(name);
                var handler = property == null ? "" : (string)property.GetValue(events, null);
                Console.WriteLine("  " + name + (handler.Length > 0 ? " = " + handler : ""));
            }

            Console.WriteLine();
            Console.WriteLine("Localized texts (" + culture.Name + "):");
            // These ids are resolved by ASPxRichEditLocalizer under the UI culture set above.
            foreach (ASPxRichEditStringId id in new[] { ASPxRichEditStringId.Font, ASPxRichEditStringId.Bold, ASPxRichEditStringId.OkButton,
                ASPxRichEditStringId.InsertTable_NumberOfColumns, ASPxRichEditStringId.CreatePageField })
                Console.WriteLine("  " + id + " = " + ASPxRichEditLocalizer.GetString(id));
            return 0;
        }

        /// <summary>
        /// Lists the browsable properties that TypeDescriptor reports, skipping any whose
        /// ComponentType is object. Collections other than strings print as [a, b] through Cast,
        /// and other values use the invariant culture. The default is appended only when a
        /// DefaultValueAttribute exists and Equals finds it differs from the value.
        /// </summary>
        static void PrintSettings(object settings)
        {
            Console.WriteLine("  " + settings.GetType().Name + ":");
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(settings))
            {
                if (!property.IsBrowsable || property.ComponentType == typeof(object))
                    continue;
                var value = property.GetValue(settings);
                var text = value is IEnumerable && !(value is string) ? "[" + string.Join(", ", ((IEnumerable)value).Cast()) + "]" : Convert.ToString(value, CultureInfo.InvariantCulture);
                var defaultValue = property.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
                var differs = defaultValue != null && !Equals(defaultValue.Value, value);
                Console.WriteLine("    " + property.Name + " = " + text + (differs ? "   (default " + defaultValue.Value + ")" : ""));
            }
        }

        /// <summary>
        /// LINQ's generic Cast needs a type argument, so the call ((IEnumerable)value).Cast() picks
        /// this extension. It yields each element as text lazily, and Convert.ToString turns a null
        /// element into an empty string.
        /// </summary>
        static System.Collections.Generic.IEnumerable<string> Cast(this IEnumerable values)
        {
            foreach (var value in values)
                yield return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
