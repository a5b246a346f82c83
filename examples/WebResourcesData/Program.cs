using System;
using System.Globalization;
using System.Linq;
using DevExpress.Web.Resources;
using DevExpress.Web.Resources.Native;

namespace WebResourcesData
{
    /// <summary>
    /// Prints what a page sends the browser for a culture: the CLDR data and the merged localization strings.
    /// Usage: WebResourcesData.exe CULTURE [KEY-PREFIX]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: WebResourcesData.exe CULTURE [KEY-PREFIX]");
                return 2;
            }
            var culture = CultureInfo.GetCultureInfo(args[0]);
            var prefix = args.Length > 1 ? args[1] : null;

            Console.WriteLine("CLDR data for " + culture.Name + ":");
            Console.WriteLine(CldrDataUtils.GetCldrDataJson(culture.Name, culture.TwoLetterISOLanguageName));
            Console.WriteLine("Supplemental CLDR data:");
            Console.WriteLine(CldrDataUtils.GetSupplementalJson());

            Console.WriteLine("Localization set for " + culture.Name + ":");
            var set = LocalizationGenerator.CreateLocalizationSet(new LocalizationFilesSet(), culture,
                prefix == null ? null : new Func<System.Collections.DictionaryEntry, ResourceFileInfo, bool>(
                    (entry, file) => file.GetKey((string)entry.Key).StartsWith(prefix, StringComparison.Ordinal)));
            foreach (var pair in set.OrderBy(p => p.Key, StringComparer.Ordinal))
                Console.WriteLine(pair.Key + " = " + pair.Value);
            return 0;
        }
    }
}
