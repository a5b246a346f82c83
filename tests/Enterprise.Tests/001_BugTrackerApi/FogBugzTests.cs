/*
 * Exercises FogBugzRestHelper against a LoopbackServer that plays back queued replies and records
 * each request. A POST must form-encode its pairs, and an error element in a 200 reply must become
 * a FogBugzApiException. A 404 is returned while a 500 throws at once.
 */
using System.Net;
using BugTrackerApi.Common;
using BugTrackerApi.Implementations.FogBugz;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class FogBugzTests
    {
        [Fact]
        public void PostRequest_SendsEncodedPairs_AndReadsTheErrorInTheReply()
        {
            // Runs in its own application domain because the post body is URL-encoded; see
            // Isolated.
            Isolated.Run(postRequest);
        }

        private static void postRequest()
        {
            using (var server = new LoopbackServer().Reply(200, "<?xml version=\"1.0\"?><response><error code=\"3\">Not logged on</error></response>", "text/xml"))
            {
                var helper = new FogBugzRestHelper(FogBugzRestHelper.CombineVirtual(server.Url, "/api.asp"), new BugTrackerApiSettings());
                var result = helper.SendPostRequest(new[]
                {
                    new FogBugzRestHelper.PostPair { Name = "cmd", Value = "logon" },
                    new FogBugzRestHelper.PostPair { Name = "email", Value = "a@b c" }
                });

                var request = server.Requests[0];
                Assert.Equal("POST", request.Method);
                Assert.Equal("/api.asp", request.RawUrl);
                // Each pair is written as name=value followed by '&', the last one too. The '@'
                // becomes %40 and the space becomes '+', as in form encoding.
                Assert.Equal("cmd=logon&email=a%40b+c&", request.BodyText);
                Assert.Equal("Ralvenor Bug Tracker API v1.0", request.Headers["User-Agent"]);

                Assert.True(result.IsErrorResult);
                var error = Assert.Throws<FogBugzApiException>(() => result.CheckThrowIntelligent());
                Assert.Equal("Error 3 communicating with FogBugz: Not logged on", error.Message);
                Assert.Same(result, error.Result);
            }
        }

        [Fact]
        public void Status500Throws_OtherFailuresComeBackUnchecked()
        {
            // Replies are used in order: the first request gets 404 with body "missing", the
            // second 500 with body "boom".
            using (var server = new LoopbackServer().Reply(404, "missing").Reply(500, "boom"))
            {
                var helper = new FogBugzRestHelper(server.Url, new BugTrackerApiSettings());

                var notFound = helper.SendGetRequest();
                Assert.Equal(HttpStatusCode.NotFound, notFound.StatusCode);
                Assert.Equal("missing", notFound.Result);
                // A 404 comes back as a result rather than an exception. Its body is not XML, so
                // ResultXml stays null, yet CheckThrowIntelligent still throws for it.
                Assert.Null(notFound.ResultXml);
                Assert.Throws<FogBugzApiException>(() => notFound.CheckThrowIntelligent());

                var error = Assert.Throws<FogBugzApiException>(() => helper.SendDeleteRequest());
                Assert.StartsWith("Error communicating with FogBugz: InternalServerError - ", error.Message);
                Assert.EndsWith(" - boom", error.Message);
                Assert.Equal("DELETE", server.Requests[1].Method);
            }
        }
    }
}
