/*
 * Answers the rich edit control's server-side requests from the command line, with each mode
 * writing its results to the console and returning 0. RunResourcesMode matches the arguments
 * against the four modes and calls the matching method. Spell and Download each build their own
 * ASPxRichEdit and work through its current session. WritePreviewImages and PrintLocalization use
 * only static helpers, so they need no control. The modes share no state apart from the Hunspell
 * folder constant, and PrintLocalization changes the current thread's UI culture for the rest of
 * the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Office.Internal;
using DevExpress.Web.ASPxSpellChecker;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Model;

namespace RichEditExample
{
    /// <summary>
    /// The control's spelling, preset styles and web resources as its server side uses them:
    /// --spell SENTENCE sends the editor's spell check command for the sentence (the control's spell checker set to
    /// the en-US Hunspell dictionary of Debian's hunspell-en-us) and prints each error with its suggestions;
    /// --download TEXT-FILE prints the document as downloaded and as printed; --preview-images FOLDER writes the preset styles' preview images there as
    /// PNG files; --localization [UI-CULTURE] prints the web resources the client asks for: the loading image's URL, the start of the default fonts, preset
    /// styles and localization script.
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// Spell combines this folder with the en_US dictionary and affix file names, so both files
        /// must be in this folder.
        /// </summary>
        const string HunspellFolder = "/usr/share/hunspell";

        /// <summary>
        /// Returns false when the arguments match no mode, with result left at 0, so the caller can
        /// try other modes. For example, ["--localization"] prints with culture "en", while
        /// ["--spell"] without a sentence returns false.
        /// </summary>
        static bool RunResourcesMode(string[] args, out int result)
        {
            result = 0;
            if (args.Length == 2 && args[0] == "--spell")
                result = Spell(args[1]);
            else if (args.Length == 2 && args[0] == "--download")
                result = Download(args[1]);
            else if (args.Length == 2 && args[0] == "--preview-images")
                result = WritePreviewImages(args[1]);
            else if (args.Length >= 1 && args.Length <= 2 && args[0] == "--localization")
                result = PrintLocalization(args.Length == 2 ? args[1] : "en");
            else
                return false;
            return true;
        }

        /// <summary>
        /// Sends the same hashtable-shaped command the client would send, runs it through a
        /// CommandManager, then reads the errors back out of the response using the numeric
        /// protocol enums turned into string keys.
        /// </summary>
        static int Spell(string sentence)
        {
            var control = new ASPxRichEdit();
            control.SettingsSpellChecker.Enabled = true;
            control.SettingsSpellChecker.Culture = CultureInfo.GetCultureInfo("en-US");
            control.SettingsSpellChecker.Dictionaries.Add(new ASPxHunspellDictionary
            {
                Culture = CultureInfo.GetCultureInfo("en-US"),
                DictionaryPath = Path.Combine(HunspellFolder, "en_US.dic"),
                GrammarPath = Path.Combine(HunspellFolder, "en_US.aff")
            });
            // The editor's request: check one interval, the sentence, with no custom dictionary.
            var interval = new Hashtable { { "0", 0 }, { "1", sentence.Length }, { "2", sentence } };
            // Every key is an integer written as a string, as in the client's request. The one
            // interval covers the whole sentence, so "Teh cat" is checked from 0 with length 7.
            var command = new Hashtable { { "0", (int)CommandType.CheckSpelling }, { "1", 1 }, { "2", new Hashtable { { "8", Guid.Empty.ToString() }, { "4", new ArrayList { interval } } } } };
            // The manager is bound to the control's current session under a new client Guid that
            // is used only for this one call.
            var manager = new CommandManager(control.CurrentSession, Guid.NewGuid(), control);
            Hashtable response = manager.ExecuteCommands(new ArrayList { command });
            // The command's result (JSONResponceLevelProperty.CommandsResults) → its server parameters → the checked intervals.
            var result = (Hashtable)((ArrayList)response[((int)JSONResponceLevelProperty.CommandsResults).ToString()])[0];
            // Each cast assumes the response has exactly this shape; any other shape throws
            // InvalidCastException or NullReferenceException.
            var checkedIntervals = (Hashtable[])((Hashtable)result[((int)JSONCommandParametersProperty.ServerParams).ToString()])[((int)JSONCheckSpellingCommand.CheckedIntervals).ToString()];
            // Only the first checked interval is read, because exactly one interval was sent.
            var errors = (Hashtable[])checkedIntervals[0][((int)JSONCheckSpellingCommand.SpellingErrors).ToString()];
            Console.WriteLine(errors.Length + " spelling error(s) in: " + sentence);
            foreach (Hashtable error in errors)
            {
                // A null suggestion list is printed as "repeated word" below; otherwise the
                // suggestions are joined with commas.
                var suggestions = (string[])error["Suggestions"];
                Console.WriteLine("  " + error["ErrorText"] + " at " + error["SelectionStart"] + " (" + error["ErrorLength"] + " chars): " +
                    (suggestions == null ? "repeated word" : "suggestions: " + string.Join(", ", suggestions)));
            }
            // Returns 0 whatever the number of errors found.
            return 0;
        }

        /// <summary>
        /// --download TEXT-FILE: the document as the browser downloads it and as it prints (the document server
        /// stand-in writes plain text for both).
        /// </summary>
        static int Download(string textPath)
        {
            // The document is loaded into the control's own session, and both requests below are
            // answered from that session.
            var control = new ASPxRichEdit();
            var workSession = control.CurrentSession;
            // The text file is read as plain text, so the file's content becomes the document
            // body.
            workSession.RichEdit.LoadDocument(textPath, DevExpress.XtraRichEdit.DocumentFormat.PlainText);
            var client = Guid.NewGuid();
            // The client must be registered with the session, because each request names it
            // through the Guid under "c".
            workSession.AddClient(client, control);
            // Both request types ask for plain text output (the documentFormat parameter), so the
            // two outputs can be compared.
            foreach (var type in new[] { DownloadRequestType.DownloadCurrentDocument, DownloadRequestType.PrintCurrentDocument })
            {
                var request = new NameValueCollection
                {
                    { "downloadRequestType", type.ToString() },
                    { "c", client.ToString() },
                    { "parameters", "{\"documentFormat\":" + (int)DevExpress.Web.ASPxRichEdit.Export.DocumentFormat.PlainText + "}" }
                };
                // The cast assumes the download manager answers these requests with an attachment
                // response; any other response type throws InvalidCastException.
                var response = (AttachmentDocumentHandlerResponse)RichEditDownloadManager.GetResponse(workSession, request);
                Console.WriteLine(type + ": " + response.GetContentType() + "; " + response.GetContentDisposition() + ", " + response.ResponseFile.Content.Length + " bytes:");
                // The bytes are decoded as UTF-8 for printing, whatever encoding the content
                // actually uses.
                Console.WriteLine(Encoding.UTF8.GetString(response.ResponseFile.Content));
            }
            return 0;
        }

        /// <summary>
        /// Each file name gets a kind prefix, so character, paragraph and table styles with the
        /// same name do not overwrite each other. Spaces become underscores, so the paragraph style
        /// "Heading 1" is written as "paragraph-Heading_1.png".
        /// </summary>
        static int WritePreviewImages(string folder)
        {
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(folder);
            var images = new List<KeyValuePair<string, OfficeImage>>();
            foreach (CharacterStyle style in RichEditPresetStylesHelper.PresetCharacterStyles)
                images.Add(new KeyValuePair<string, OfficeImage>("character-" + style.StyleName, RichEditPresetStylesHelper.GetCharacterStyleImage(style)));
            foreach (ParagraphStyle style in RichEditPresetStylesHelper.PresetParagraphStyles)
                images.Add(new KeyValuePair<string, OfficeImage>("paragraph-" + style.StyleName, RichEditPresetStylesHelper.GetParagraphStyleImage(style)));
            foreach (TableStyle style in RichEditPresetStylesHelper.PresetTableStyles)
                images.Add(new KeyValuePair<string, OfficeImage>("table-" + style.StyleName, RichEditPresetStylesHelper.GetTableStyleImage(style)));
            foreach (var image in images)
            {
                string file = Path.Combine(folder, image.Key.Replace(' ', '_') + ".png");
                // File.WriteAllBytes overwrites any file already there, so running again replaces
                // the images.
                File.WriteAllBytes(file, image.Value.GetImageBytes(OfficeImageFormat.Png));
                Console.WriteLine(file + " " + image.Value.Size.Width + "x" + image.Value.Size.Height);
            }
            Console.WriteLine(images.Count + " preview images written");
            return 0;
        }

        /// <summary>
        /// CultureInfo.GetCultureInfo throws CultureNotFoundException for a name the platform does
        /// not know, so a bad argument ends this mode with an exception.
        /// </summary>
        static int PrintLocalization(string culture)
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
            Console.WriteLine("Web resources: " + string.Join(", ", CustomWebResourceHandlers.Names));
            Console.WriteLine("ImageLoadingUrl: " + CustomWebResourceHandlers.GetResource("ImageLoadingUrl", null));
            string fonts = CustomWebResourceHandlers.GetResource("RichEditDefaultFonts", null);
            // Math.Min keeps Substring in range when the text is shorter than 160 characters; the
            // ellipsis is added even then.
            Console.WriteLine("RichEditDefaultFonts: " + fonts.Substring(0, Math.Min(160, fonts.Length)) + "…");
            string styles = CustomWebResourceHandlers.GetResource("RichEditPresetStyles", null);
            Console.WriteLine("RichEditPresetStyles: " + styles.Substring(0, Math.Min(160, styles.Length)) + "… (" + styles.Length + " characters)");
            string script = CustomWebResourceHandlers.GetResource("RichEditLocalization", null);
            // The script gets a longer 600-character excerpt, and its full length is printed on
            // the next line.
            Console.WriteLine(script.Substring(0, Math.Min(600, script.Length)) + "…");
            Console.WriteLine("(" + script.Length + " characters)");
            return 0;
        }
    }
}
