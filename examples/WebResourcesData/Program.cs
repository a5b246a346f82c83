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
            var name = args[0];
            var prefix = args.Length > 1 ? args[1] : null;

            // 006 takes the culture's name and its language part; a name it has no data for falls back to en.
            Console.WriteLine("CLDR data for " + name + ":");
            Console.WriteLine(CldrDataUtils.GetCldrDataJson(name, name.Split('-')[0]));
            Console.WriteLine("Supplemental CLDR data:");
            Console.WriteLine(CldrDataUtils.GetSupplementalJson());

            CultureInfo culture;
            try
            {
                culture = CultureInfo.GetCultureInfo(name);
            }
            catch (CultureNotFoundException)
            {
                // Not a culture of this platform: the resources fall back to the neutral ones.
                culture = CultureInfo.InvariantCulture;
            }
            Console.WriteLine("Localization set for " + name + ":");
            var set = LocalizationGenerator.CreateLocalizationSet(new LocalizationFilesSet(), culture,
                prefix == null ? null : new Func<System.Collections.DictionaryEntry, ResourceFileInfo, bool>(
                    (entry, file) => file.GetKey((string)entry.Key).StartsWith(prefix, StringComparison.Ordinal)));
            foreach (var pair in set.OrderBy(p => p.Key, StringComparer.Ordinal))
                Console.WriteLine(pair.Key + " = " + pair.Value);
            return 0;
        }
    }
}
