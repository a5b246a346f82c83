/*
 * Checks which embedded client scripts and style sheets Resources.aspx registers, and in what
 * order, both on the shared test site and on temporary copies of it whose web.config lists chosen
 * resource groups. Registered pulls the resource names out of the rendered HTML. SiteWithResources
 * builds a copy of the site, and the local Get runs one request on that copy and then deletes it,
 * so each copy serves exactly one request. The expected lists are made by concatenating the Ace,
 * Globalize, DevExtreme and Designer groups in page order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.WebResourcesTests
{
    [Collection(WebSite.Collection)]
    public class RegistrationUtilsTests
    {
        /// <summary>
        /// Name prefixes the page reports for embedded scripts and style sheets.
        /// </summary>
        private const string Scripts = "DevExpress.Web.Resources.Scripts.";
        private const string Css = "DevExpress.Web.Resources.Css.";

        /// <summary>
        /// Expected names per group, each in the order the page registers them.
        /// </summary>
        private static readonly string[] Ace = { Scripts + "Ace.ace.js", Scripts + "Ace.ext-language_tools.js" };

        private static readonly string[] Globalize =
        {
            Scripts + "Globalize.cldr.js", Scripts + "Globalize.cldr.event.js", Scripts + "Globalize.cldr.supplemental.js",
            Scripts + "Globalize.cldr.unresolved.js", Scripts + "Globalize.globalize.js", Scripts + "Globalize.globalize.message.js",
            Scripts + "Globalize.globalize.number.js", Scripts + "Globalize.globalize.currency.js", Scripts + "Globalize.globalize.date.js"
        };

        private static readonly string[] DevExtreme =
        {
            Scripts + "DevExtreme.dx.all.js", Css + "DevExtreme.dx.common.css", Css + "DevExtreme.dx.light.css",
            Css + "DevExtreme.dx.common-overrides.css"
        };

        private static readonly string[] Designer =
        {
            Scripts + "DxDesigner.dx-designer.min.js", Css + "DxDesigner.dx-designer.light.min.css",
            Scripts + "DxDesigner.dx-querybuilder.min.js", Css + "DxDesigner.dx-querybuilder.common.min.css",
            Css + "DxDesigner.dx-querybuilder.light.min.css"
        };

        /// <summary>
        /// The embedded files the page registered, in page order (the stand-in names each one in a comment).
        /// </summary>
        private static string[] Registered(string html)
        {
            // Matches a comment naming the resource directly before a script or stylesheet tag
            // that points at WebResource.axd; group 1 is the name, so a tag without such a comment
            // is not counted.
            return Regex.Matches(html, @"<!-- (DevExpress\.Web\.Resources\.\S+) -->\s*<(script src|link rel=\""stylesheet\"" type=\""text/css\"" href)=\""/WebResource\.axd\?d=")
                .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// A copy of the WebHost site whose web.config lists the given devExpress resources.
        /// </summary>
        private static string SiteWithResources(params string[] types)
        {
            // The folder name carries the listed types plus a fresh GUID, so repeated calls do not
            // share a folder; with no types it is "site--" followed by the GUID.
            var site = Path.Combine(Path.GetTempPath(), "site-" + string.Join("-", types) + "-" + Guid.NewGuid().ToString("N"));
            var source = Path.Combine(WebSite.HostFolder, "site");
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Substring drops the source folder and its separator, which leaves the relative
                // path; the directory is created first because File.Copy does not create it.
                var target = Path.Combine(site, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Written after the copy, so it overwrites any copied file of that name; each type
            // becomes one add element under devExpress/resources, and customErrors is off so
            // exception text reaches the HTML.
            File.WriteAllText(Path.Combine(site, "Web.config"),
                "<?xml version=\"1.0\"?>\n<configuration>\n" +
                "  <configSections><sectionGroup name=\"devExpress\"><section name=\"resources\" type=\"DevExpress.Web.ResourcesSectionHandler, DevExpress.Web\" /></sectionGroup></configSections>\n" +
                "  <devExpress><resources>" + string.Concat(types.Select(t => "<add type=\"" + t + "\" />")) + "</resources></devExpress>\n" +
                "  <system.web><compilation debug=\"true\" targetFramework=\"4.8\" /><customErrors mode=\"Off\" /></system.web>\n" +
                "</configuration>\n");
            return site;
        }

        private static string Get(string site, string pathAndQuery, out int exitCode)
        {
            try
            {
                return WebSite.Get(pathAndQuery, null, out exitCode, site);
            }
            finally
            {
                // The copy is deleted even when the request throws.
                Directory.Delete(site, true);
            }
        }

        [Fact]
        public void Page_RegistersAllClientFilesInDependencyOrder()
        {
            var html = WebSite.Get("/Resources.aspx");
            // The default site registers all four groups in dependency order, with Ace first and
            // Designer last.
            Assert.Equal(Ace.Concat(Globalize).Concat(DevExtreme).Concat(Designer), Registered(html));
            Assert.Contains("Placeholder for the report designer", html);
            Assert.Contains("Placeholder for the query builder", html);
        }

        [Fact]
        public void AceTheme_IsInlinedAfterTheEditorScripts()
        {
            var light = WebSite.Get("/Resources.aspx");
            Assert.Contains("ace/theme/dreamweaver", light);
            Assert.DoesNotContain("ace/theme/ambiance", light);
            // The inline theme must come after the second Ace script, the language tools.
            Assert.True(light.IndexOf("ace/theme/dreamweaver") > light.IndexOf(Ace[1]));
            Assert.Contains("ace/theme/ambiance", WebSite.Get("/Resources.aspx?theme=dark"));
        }

        [Fact]
        public void Configuration_GatesTheClientFiles()
        {
            int exitCode;
            // Listing both groups gives the same list as the default site.
            var both = Get(SiteWithResources("DevExtreme", "ThirdParty"), "/Resources.aspx", out exitCode);
            Assert.Equal(Ace.Concat(Globalize).Concat(DevExtreme).Concat(Designer), Registered(both));

            var devExtremeOnly = Get(SiteWithResources("DevExtreme"), "/Resources.aspx", out exitCode);
            // With DevExtreme alone, the Ace and Globalize groups and the inline Ace theme are
            // left out.
            Assert.Equal(DevExtreme.Concat(Designer), Registered(devExtremeOnly));
            Assert.DoesNotContain("ace/theme/", devExtremeOnly);

            var none = Get(SiteWithResources(), "/Resources.aspx", out exitCode);
            Assert.Equal(0, exitCode);
            // With no groups configured only the Designer files stay, and the page still succeeds
            // with exit code 0.
            Assert.Equal(Designer, Registered(none));
        }

        [Fact]
        public void Configuration_ThirdPartyWithoutDevExtreme_Throws()
        {
            int exitCode;
            // ThirdParty listed without DevExtreme makes the page fail with exit code 1 and an
            // ArgumentException naming the control.
            var html = Get(SiteWithResources("ThirdParty"), "/Resources.aspx", out exitCode);
            Assert.Equal(1, exitCode);
            Assert.Contains("System.ArgumentException", html);
            Assert.Contains("The resources_aspx control relies on the DevExtreme client resources", html);
        }

        [Fact]
        public void Globalize_AlwaysAndForceOverrideTheConfiguration()
        {
            int exitCode;
            // Both "true" and "always" put Globalize in front of DevExtreme even though the
            // configuration leaves it out, while "false" adds nothing.
            Assert.Equal(Globalize.Concat(DevExtreme).Concat(Designer),
                Registered(Get(SiteWithResources("DevExtreme"), "/Resources.aspx?globalize=true", out exitCode)));
            Assert.Equal(Globalize.Concat(DevExtreme).Concat(Designer),
                Registered(Get(SiteWithResources("DevExtreme"), "/Resources.aspx?globalize=always", out exitCode)));
            Assert.Equal(DevExtreme.Concat(Designer),
                Registered(Get(SiteWithResources("DevExtreme"), "/Resources.aspx?globalize=false", out exitCode)));
            // A false flag does not keep the scripts out when the configuration wants them.
            Assert.Equal(Globalize, Registered(WebSite.Get("/Resources.aspx?globalize=false")).Skip(2).Take(Globalize.Length));
        }
    }
}
