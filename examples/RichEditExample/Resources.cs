using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxSpellChecker;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Model;

namespace RichEditExample
{
    /// <summary>
    /// The control's spelling, preset styles and web resources as its server side uses them:
    /// --spell SENTENCE checks the sentence with the en-US Hunspell dictionary (Debian's hunspell-en-us) and prints
    /// each error with its suggestions; --preview-images FOLDER writes the preset styles' preview images there as
    /// PNG files; --localization [UI-CULTURE] prints the web resources the client asks for: the loading image's URL, the start of the default fonts, preset
    /// styles and localization script.
    /// </summary>
    public static partial class Program
    {
        const string HunspellFolder = "/usr/share/hunspell";

        static bool RunResourcesMode(string[] args, out int result)
        {
            result = 0;
            if (args.Length == 2 && args[0] == "--spell")
                result = Spell(args[1]);
            else if (args.Length == 2 && args[0] == "--preview-images")
                result = WritePreviewImages(args[1]);
            else if (args.Length >= 1 && args.Length <= 2 && args[0] == "--localization")
                result = PrintLocalization(args.Length == 2 ? args[1] : "en");
            else
                return false;
            return true;
        }

        static int Spell(string sentence)
        {
            var settings = new ASPxRichEditSpellCheckerSettings { Enabled = true, Culture = CultureInfo.GetCultureInfo("en-US") };
            settings.Dictionaries.Add(new ASPxHunspellDictionary
            {
                Culture = CultureInfo.GetCultureInfo("en-US"),
                DictionaryPath = Path.Combine(HunspellFolder, "en_US.dic"),
                GrammarPath = Path.Combine(HunspellFolder, "en_US.aff")
            });
            using (var controller = new RichEditSpellCheckerController(settings, Guid.Empty))
            {
                List<Hashtable> errors = controller.CheckSpelling(sentence);
                Console.WriteLine(errors.Count + " spelling error(s) in: " + sentence);
                foreach (Hashtable error in errors)
                {
                    var suggestions = (string[])error["Suggestions"];
                    Console.WriteLine("  " + error["ErrorText"] + " at " + error["SelectionStart"] + " (" + error["ErrorLength"] + " chars): " +
                        (suggestions == null ? "repeated word" : "suggestions: " + string.Join(", ", suggestions)));
                }
            }
            return 0;
        }

        static int WritePreviewImages(string folder)
        {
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
                File.WriteAllBytes(file, image.Value.GetImageBytes(OfficeImageFormat.Png));
                Console.WriteLine(file + " " + image.Value.Size.Width + "x" + image.Value.Size.Height);
            }
            Console.WriteLine(images.Count + " preview images written");
            return 0;
        }

        static int PrintLocalization(string culture)
        {
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
            Console.WriteLine("Web resources: " + string.Join(", ", CustomWebResourceHandlers.Names));
            Console.WriteLine("ImageLoadingUrl: " + CustomWebResourceHandlers.GetResource("ImageLoadingUrl", null));
            string fonts = CustomWebResourceHandlers.GetResource("RichEditDefaultFonts", null);
            Console.WriteLine("RichEditDefaultFonts: " + fonts.Substring(0, Math.Min(160, fonts.Length)) + "…");
            string styles = CustomWebResourceHandlers.GetResource("RichEditPresetStyles", null);
            Console.WriteLine("RichEditPresetStyles: " + styles.Substring(0, Math.Min(160, styles.Length)) + "… (" + styles.Length + " characters)");
            string script = CustomWebResourceHandlers.GetResource("RichEditLocalization", null);
            Console.WriteLine(script.Substring(0, Math.Min(600, script.Length)) + "…");
            Console.WriteLine("(" + script.Length + " characters)");
            return 0;
        }
    }
}
