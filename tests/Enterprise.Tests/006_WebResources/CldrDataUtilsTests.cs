/*
 * Checks how CldrDataUtils picks embedded CLDR JSON. The exact lookup returns null when there is
 * no file for the culture, and the general lookup falls back to the English data. Supplemental
 * data comes from a file of its own.
 */
using DevExpress.Web.Resources;
using Xunit;

namespace Enterprise.Tests.WebResourcesTests
{
    public class CldrDataUtilsTests
    {
        [Fact]
        public void CldrData_FallsBackToTwoLetterFileThenEnglish()
        {
            var english = CldrDataUtils.GetResourceFileText(typeof(CldrDataUtils).Assembly, CldrDataUtils.CldrDataDefault);
            Assert.Contains("\"en\"", english);
            Assert.Equal(english, CldrDataUtils.GetCldrDataJson("de-DE", "de"));
            Assert.Equal(english, CldrDataUtils.GetExactCldrDataJson("en-GB", "en"));
            Assert.Null(CldrDataUtils.GetExactCldrDataJson("de-DE", "de"));
        }

        [Fact]
        public void SupplementalData_IsTheSupplementalFile()
        {
            Assert.Contains("\"likelySubtags\"", CldrDataUtils.GetSupplementalJson());
        }
    }
}
