/*
 * Runs pages of the shared test web site through WebSite.Get and checks the rendered HTML for what
 * the page base classes produce: the thread culture taken from the request language, the error
 * text control, tilde path helpers and control lookup. The Collection attribute puts these tests
 * in the WebSite.Collection group, and xUnit runs the tests of one collection one at a time.
 */
using Xunit;

namespace Enterprise.Tests.WebFormsTests
{
    [Collection(WebSite.Collection)]
    public class PageBaseTests
    {
        [Fact]
        public void ThreadCulture_ComesFromAcceptLanguage()
        {
            Assert.Contains("Culture: de-DE", WebSite.Get("/Default.aspx", "de-DE"));
            // A bare language "fr" is expected to come out as the specific culture fr-FR.
            Assert.Contains("Culture: fr-FR", WebSite.Get("/Default.aspx", "fr"));
            // Without a language argument the page falls back to en-US.
            Assert.Contains("Culture: en-US", WebSite.Get("/Default.aspx"));
        }

        [Fact]
        public void ErrorText_ShowsAndHidesTheErrorControl()
        {
            Assert.Contains("<div id=\"ErrorTextControl\">Oops</div>", WebSite.Get("/Default.aspx?error=Oops"));
            // Without an error value in the query the control is not rendered at all, not even
            // empty.
            Assert.DoesNotContain("ErrorTextControl", WebSite.Get("/Default.aspx"));
        }

        [Fact]
        public void ErrorText_WithoutErrorControl_ThrowsTheResourceText()
        {
            int exitCode;
            // This overload also reports the exit code of the request run; 1 together with the
            // exception text in the output marks a page that failed.
            var html = WebSite.Get("/NoErrorControl.aspx", null, out exitCode);
            Assert.Equal(1, exitCode);
            Assert.Contains("ApplicationException", html);
            Assert.Contains("No error text control", html);
        }

        [Fact]
        public void TildeHelpers_UseTheApplicationRoot()
        {
            var html = WebSite.Get("/Default.aspx");
            Assert.Contains("Tilde: /Status.ascx", html);
            Assert.Contains("Complete: http://127.0.0.1/Status.ascx", html);
            Assert.Contains("TildeUrl: /Default.aspx", html);
        }

        [Fact]
        public void FindControlExtended_DeepAndShallow()
        {
            var html = WebSite.Get("/Default.aspx");
            Assert.Contains("Found Inner: yes", html);
            // A shallow lookup from the same starting control does not reach the nested Inner
            // control, while the deep one does.
            Assert.Contains("Shallow Inner: no", html);
        }

        [Fact]
        public void UserControlBase_ForwardsErrorTextToItsPage()
        {
            Assert.Contains("<div id=\"ErrorTextControl\">From control</div>", WebSite.Get("/Default.aspx?controlerror=From+control"));
        }
    }
}
