/*
 * Reads localized strings under a chosen UI culture and restores the thread's culture in finally,
 * so later code sees the original even if lookup throws. German returns a translated word where
 * the resources have one.
 */
using System.Globalization;
using System.Threading;
using DevExpress.Web.ASPxRichEdit.Localization;
using Xunit;

namespace Enterprise.Tests.RichEditTests
{
    public class LocalizerTests
    {
        private static string InCulture(string culture, ASPxRichEditStringId id)
        {
            var saved = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
            try
            {
                return ASPxRichEditLocalizer.GetString(id);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        [Fact]
        public void Localizer_ReturnsTheResourceTextElseTheEnglishOne()
        {
            Assert.Equal("Bold", InCulture("en-US", ASPxRichEditStringId.Bold));
            Assert.Equal("1.5 lines", InCulture("en-US", ASPxRichEditStringId.spacing_1_5_lines));
            Assert.Equal("Inserts the total number of pages.", InCulture("en-US", ASPxRichEditStringId.CreatePageCountFieldDescription));
            Assert.Equal("Fett", InCulture("de-DE", ASPxRichEditStringId.Bold));
            // No German text is expected for this id, so the English one comes back.
            Assert.Equal("Number of columns", InCulture("de-DE", ASPxRichEditStringId.InsertTable_NumberOfColumns));
        }
    }
}
