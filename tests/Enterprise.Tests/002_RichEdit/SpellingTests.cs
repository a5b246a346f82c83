/*
 * Runs spell checks against the en-US Hunspell dictionary, both through the spell checker
 * controller directly and through the editor's command manager, and tests custom dictionaries kept
 * per session. Settings builds or fills spell checker settings with the dictionaries, Check runs
 * one controller and disposes it, and Execute wraps one command in the request shape the command
 * manager takes, which CheckCommand uses to send consecutive text intervals. InSession installs a
 * throwaway HttpContext with a session so the custom dictionary helper can hand out a GUID per
 * session, and clears the context afterwards. The static constructor runs a check in the tests'
 * domain before any isolated test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.ASPxSpellChecker;
using Xunit;
using Isolated = Enterprise.Tests.BugTrackerApiTests.Isolated;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// Spell checking with Debian's en-US Hunspell dictionary (package hunspell-en-us), and the custom
    /// dictionaries each session keeps.
    /// </summary>
    public class SpellingTests
    {
        // The spell checker settings (a control's, or new ones) with the en-US dictionary and the custom one given.
        private static ASPxRichEditSpellCheckerSettings Settings(string customDictionaryPath = null, ASPxRichEditSpellCheckerSettings settings = null)
        {
            // Given a control's settings, this adds to its existing dictionaries, so a second call
            // on the same settings adds the Hunspell dictionary again.
            settings = settings ?? new ASPxRichEditSpellCheckerSettings();
            settings.Enabled = true;
            settings.Culture = CultureInfo.GetCultureInfo("en-US");
            settings.Dictionaries.Add(new ASPxHunspellDictionary
            {
                Culture = CultureInfo.GetCultureInfo("en-US"),
                DictionaryPath = "/usr/share/hunspell/en_US.dic",
                GrammarPath = "/usr/share/hunspell/en_US.aff"
            });
            // The custom dictionary goes after the Hunspell one and uses the same culture.
            if (customDictionaryPath != null)
                settings.Dictionaries.Add(new ASPxSpellCheckerCustomDictionary { Culture = CultureInfo.GetCultureInfo("en-US"), DictionaryPath = customDictionaryPath });
            return settings;
        }

        private static List<Hashtable> Check(ASPxRichEditSpellCheckerSettings settings, string text, Guid customDictionary = default(Guid))
        {
            // The controller is disposed once its result has been returned.
            using (var controller = new RichEditSpellCheckerController(settings, customDictionary))
                return controller.CheckSpelling(text);
        }

        // The editor's request with one command: TYPE with its server parameters.
        internal static Hashtable Execute(ASPxRichEdit control, Guid client, CommandType type, Hashtable serverParameters)
        {
            // One command in request form: its type's integer under 0, the number 1 under 1 and
            // the server parameters under 2.
            var command = new Hashtable { { "0", (int)type }, { "1", 1 }, { "2", serverParameters } };
            // The command runs against the control's current session for the given client id; with
            // one command sent, the first entry of the results list is its result.
            var response = new CommandManager(control.CurrentSession, client, control).ExecuteCommands(new ArrayList { command });
            return (Hashtable)((ArrayList)response[((int)JSONResponceLevelProperty.CommandsResults).ToString()])[0];
        }

        private static string Key(JSONCheckSpellingCommand key)
        {
            return ((int)key).ToString();
        }

        private static Hashtable[] CheckCommand(ASPxRichEdit control, Guid client, Guid customDictionary, params string[] texts)
        {
            var intervals = new ArrayList();
            // Intervals sit end to end with one position between them: a first text of 25
            // characters spans 0 to 25 and the next starts at 26.
            int start = 0;
            foreach (var text in texts)
            {
                intervals.Add(new Hashtable { { Key(JSONCheckSpellingCommand.StartPosition), start }, { Key(JSONCheckSpellingCommand.EndPosition), start + text.Length }, { Key(JSONCheckSpellingCommand.TextToCheck), text } });
                start += text.Length + 1;
            }
            var result = Execute(control, client, CommandType.CheckSpelling, new Hashtable { { Key(JSONCheckSpellingCommand.CustomDictionaryGuid), customDictionary.ToString() }, { Key(JSONCheckSpellingCommand.IntervalsToCheck), intervals } });
            var serverParameters = (Hashtable)result[((int)JSONCommandParametersProperty.ServerParams).ToString()];
            // No server parameters, as when spell checking is disabled, gives null instead of the
            // checked intervals.
            return serverParameters == null ? null : (Hashtable[])serverParameters[Key(JSONCheckSpellingCommand.CheckedIntervals)];
        }

        private static ASPxRichEdit Control(string customDictionaryPath = null)
        {
            var control = new ASPxRichEdit();
            // Settings fills the control's own spell checker settings instead of new ones.
            Settings(customDictionaryPath, control.SettingsSpellChecker);
            return control;
        }

        [Fact]
        public void CheckSpellingCommand_ReportsUnknownWordsWithSuggestionsAndRepeatedWords()
        {
            var control = Control();
            // The second interval holds an HTML entity and must come back with no errors.
            var intervals = CheckCommand(control, Guid.NewGuid(), Guid.Empty, "This sentense is is fine.", "All &amp; good", "Then. Then teh end.");
            Assert.Equal(3, intervals.Length);
            // The first text's 25 characters plus the one-position gap put this start at 26.
            Assert.Equal(26, intervals[1][Key(JSONCheckSpellingCommand.StartPosition)]);
            Assert.Empty((Hashtable[])intervals[1][Key(JSONCheckSpellingCommand.SpellingErrors)]);
            var errors = (Hashtable[])intervals[0][Key(JSONCheckSpellingCommand.SpellingErrors)];
            Assert.Equal(2, errors.Length);
            Assert.Equal("sentense", errors[0]["ErrorText"]);
            // SelectionStart counts within the interval's own text: This and a space make 5, and
            // sentense is 8 long.
            Assert.Equal(5, errors[0]["SelectionStart"]);
            Assert.Equal(8, errors[0]["ErrorLength"]);
            // sentense comes back with error type 0 and suggestions; the repeated is gets type 1
            // at 17, after This sentense is and a space, with no suggestions.
            Assert.Equal(0, errors[0]["ErrorType"]);
            var suggestions = (string[])errors[0]["Suggestions"];
            Assert.Equal("sentence", suggestions[0]);
            Assert.True(suggestions.Length <= 5);
            Assert.Equal("is", errors[1]["ErrorText"]);
            Assert.Equal(17, errors[1]["SelectionStart"]);
            Assert.Equal(1, errors[1]["ErrorType"]);
            Assert.Null(errors[1]["Suggestions"]);
            errors = (Hashtable[])intervals[2][Key(JSONCheckSpellingCommand.SpellingErrors)];
            // Then repeated across a sentence end is not reported; only teh is.
            Assert.Equal("teh", ((Hashtable)errors.Single())["ErrorText"]);
            Assert.Contains("the", (string[])errors[0]["Suggestions"]);

            control.SettingsSpellChecker.Enabled = false;
            // With checking disabled the command returns no checked intervals at all.
            Assert.Null(CheckCommand(control, Guid.NewGuid(), Guid.Empty, "sentense"));
        }

        [Fact]
        public void CheckSpelling_FollowsTheSpellingOptions()
        {
            const string text = "QWZX abc9 iPhonx mail@exampel.com http://exampel.org the the";
            var settings = Settings();
            settings.OptionsSpelling.IgnoreUpperCaseWords = false;
            settings.OptionsSpelling.IgnoreWordsWithNumbers = false;
            settings.OptionsSpelling.IgnoreMixedCaseWords = false;
            settings.OptionsSpelling.IgnoreEmails = false;
            settings.OptionsSpelling.IgnoreUri = false;
            settings.OptionsSpelling.IgnoreRepeatedWords = false;
            var words = Check(settings, text).Select(e => (string)e["ErrorText"]).ToArray();
            // With every ignore option off, the email gives only exampel, the URL gives http and
            // exampel, and the doubled the gives one repeat, seven in all.
            Assert.Equal(new[] { "QWZX", "abc9", "iPhonx", "exampel", "http", "exampel", "the" }, words);

            settings.OptionsSpelling.IgnoreUpperCaseWords = true;
            settings.OptionsSpelling.IgnoreWordsWithNumbers = true;
            settings.OptionsSpelling.IgnoreMixedCaseWords = true;
            settings.OptionsSpelling.IgnoreEmails = true;
            settings.OptionsSpelling.IgnoreUri = true;
            settings.OptionsSpelling.IgnoreRepeatedWords = true;
            // Turning each option on removes all seven errors from the same text.
            Assert.Empty(Check(settings, text));

            settings.LevenshteinDistance = 2;
            settings.SuggestionCount = 1;
            // mispeled needs two inserted letters to become misspelled, so a distance of 2 finds
            // it and a count of 1 keeps only that suggestion.
            Assert.Equal(new[] { "misspelled" }, (string[])Check(settings, "mispeled").Single()["Suggestions"]);
            settings.LevenshteinDistance = 1;
            // At distance 1 the same error comes back with an empty suggestion list rather than a
            // null one.
            Assert.Empty((string[])Check(settings, "mispeled").Single()["Suggestions"]);
        }

        /// <summary>
        /// Sessions need an HttpContext, which empties the domain's application settings (see Isolated): this runs in
        /// its own domain. Mono crashes when the spelling package's types start in the tests' domain after such a
        /// domain used them and was unloaded, so the tests' domain starts them first.
        /// </summary>
        static SpellingTests()
        {
            // The result is discarded; only running the spelling types once matters.
            Check(Settings(), "warm");
        }

        [Fact]
        public void CustomDictionary_IsKeptPerSessionAndTakesAddedWords()
        {
            Isolated.Run(CustomDictionaryBody);
        }

        private static void CustomDictionaryBody()
        {
            // A uniquely named temp file holding one custom word, deleted in the finally block
            // whatever the outcome.
            string path = Path.Combine(Path.GetTempPath(), "custom-" + Guid.NewGuid() + ".dic");
            File.WriteAllText(path, "Zorblax\n");
            try
            {
                var settings = Settings(path);
                Guid first = InSession(() => RichEditSpellCheckerCustomDictionaryHelper.GetCustomDictionaryGuid(settings), out HttpSessionStateContainer firstSession);
                Guid second = InSession(() => RichEditSpellCheckerCustomDictionaryHelper.GetCustomDictionaryGuid(settings), out HttpSessionStateContainer secondSession);
                Assert.NotEqual(Guid.Empty, first);
                Assert.NotEqual(first, second);
                // Asking again inside the first session returns the same GUID, so each session
                // keeps the GUID first issued to it and two sessions get different ones.
                Assert.Equal(first, InSession(() => RichEditSpellCheckerCustomDictionaryHelper.GetCustomDictionaryGuid(settings), firstSession));

                // Before the add only Quindle is unknown.
                Assert.Single(Check(settings, "Zorblax Quindle", first));
                var control = Control(path);
                // The word is added through a control with the same dictionary path, tied to the
                // first session's GUID.
                Execute(control, Guid.NewGuid(), CommandType.AddWordToDictionary, new Hashtable { { Key(JSONCheckSpellingCommand.AddedWord), "Quindle" }, { Key(JSONCheckSpellingCommand.CustomDictionaryGuid), first.ToString() } });
                Assert.Empty(Check(settings, "Zorblax Quindle", first));
                // The second session's dictionary does not pick up the added word, while the file
                // on disk now holds both words.
                Assert.Single(Check(settings, "Zorblax Quindle", second));
                Assert.Equal(new[] { "Zorblax", "Quindle" }, File.ReadAllLines(path));
                // A GUID the helper never issued gets neither custom word.
                Assert.Equal(2, Check(settings, "Zorblax Quindle", Guid.NewGuid()).Count);

                // A session started after the add reads the file with both words.
                Guid third = InSession(() => RichEditSpellCheckerCustomDictionaryHelper.GetCustomDictionaryGuid(settings), out HttpSessionStateContainer thirdSession);
                Assert.Empty(Check(settings, "Zorblax Quindle", third));
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static T InSession<T>(Func<T> body, out HttpSessionStateContainer session)
        {
            // A new in-process session with a random id, a 20-minute timeout and cookie mode,
            // marked as new and not read-only.
            session = new HttpSessionStateContainer(Guid.NewGuid().ToString("N"), new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            return InSession(body, session);
        }

        private static T InSession<T>(Func<T> body, HttpSessionStateContainer session)
        {
            // A minimal context for a localhost request whose response writes into memory, with
            // the session attached to it.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, session);
            try
            {
                return body();
            }
            finally
            {
                // Cleared whatever body does, so later calls such as Check run with no current
                // context.
                HttpContext.Current = null;
            }
        }
    }
}
