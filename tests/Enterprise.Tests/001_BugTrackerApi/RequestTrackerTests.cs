/*
 * Runs the Request Tracker REST helper against a LoopbackServer. The tests check the form body
 * built from categories of name/value pairs, the reading of "key: value" reply lines, the error
 * checks, and the multipart body used for a comment with an attachment. Some errors only surface
 * when CheckThrowIntelligent is called on the result, while a 500 status throws from the send
 * itself.
 */
using System;
using BugTrackerApi.Common;
using BugTrackerApi.Implementations.RequestTracker;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class RequestTrackerTests
    {
        [Fact]
        public void PostRequest_SendsCategoryLines_AndReadsThePairsOfTheReply()
        {
            Isolated.Run(postRequest);
        }

        private static void postRequest()
        {
            // The reply uses the Request Tracker layout: a status line, a blank line, then one
            // "key: value" line per pair.
            using (var server = new LoopbackServer().Reply(200, "RT/4.4.4 200 Ok\n\nid: ticket/12\nSubject: Crash\n"))
            {
                // Combining a base URL that ends in '/' with a path that starts with '/' gives a
                // single slash, as the recorded path shows.
                var helper = new RequestTrackerRestHelper(RequestTrackerRestHelper.CombineVirtual(server.Url, "/REST/1.0/ticket/new"), new BugTrackerApiSettings());
                // The second category has no values; the expected body shows it is left out
                // completely.
                var result = helper.SendPostRequest(new[]
                {
                    new RequestTrackerRestHelper.PostCategory
                    {
                        Name = "content",
                        Values = new[]
                        {
                            new RequestTrackerRestHelper.PostPair { Name = "id", Value = "ticket/new" },
                            new RequestTrackerRestHelper.PostPair { Name = "Text", Value = "line1\r\nline2" }
                        }
                    },
                    new RequestTrackerRestHelper.PostCategory { Name = "ignored" }
                });

                Assert.Equal("/REST/1.0/ticket/new", server.Requests[0].RawUrl);
                // Each category becomes "name=" followed by one "Name: value" line per pair and
                // then '&'. Values are URL-encoded: the slash in "ticket/new" becomes %2f, and the
                // CR LF in "line1\r\nline2" comes out as "%0a+", so line2 continues the Text
                // value.
                Assert.Equal("content=id: ticket%2fnew\nText: line1%0a+line2\n&", server.Requests[0].BodyText);
                Assert.False(result.IsErrorResult);
                result.CheckThrowIntelligent();
                // Pair names are matched ignoring case: "ID" finds the "id" line and "subject"
                // finds "Subject".
                Assert.Equal("ticket/12", RequestTrackerRestHelper.GetPairValue(result.ResultPairs, "ID"));
                Assert.Equal("Crash", RequestTrackerRestHelper.GetPairValue(result.ResultPairs, "subject"));
            }
        }

        [Fact]
        public void ErrorLinesAndStatus500_Throw_ConfirmationLinesDoNot()
        {
            // A comment line that confirms an action yields no errors. A "# Required:" line is
            // returned as an error with its "# " removed.
            Assert.Null(RequestTrackerRestHelper.GetErrorsFromResonse("RT/4.4.4 200 Ok\n\n# Ticket 12 created.\n"));
            Assert.Equal(new[] { "Required: Queue" }, RequestTrackerRestHelper.GetErrorsFromResonse("RT/4.4.4 200 Ok\n\n# Required: Queue\n"));

            using (var server = new LoopbackServer().Reply(200, "RT/4.4.4 200 Ok\n\n# Required: Queue\n").Reply(500, "boom"))
            {
                var helper = new RequestTrackerRestHelper(server.Url, new BugTrackerApiSettings());

                // With null categories the body is empty. The error line in the reply does not
                // throw here; it throws only from CheckThrowIntelligent.
                var result = helper.SendPostRequest(null);
                Assert.Empty(server.Requests[0].Body);
                var error = Assert.Throws<RequestTrackerApiException>(() => result.CheckThrowIntelligent());
                Assert.Equal("Error communicating with Request Tracker: Required: Queue", error.Message);

                // The 500 reply throws straight from the send, with the status name in the
                // message.
                error = Assert.Throws<RequestTrackerApiException>(() => helper.SendPostRequest(null));
                Assert.StartsWith("Error communicating with Request Tracker: InternalServerError - ", error.Message);
            }
        }

        [Fact]
        public void CommentWithAttachment_IsSentAsMultipart()
        {
            Isolated.Run(commentWithAttachment);
        }

        private static void commentWithAttachment()
        {
            using (var server = new LoopbackServer().Reply(200, "RT/4.4.4 200 Ok\n\n# Message recorded\n"))
            {
                var helper = new RequestTrackerRestHelper(server.Url, new BugTrackerApiSettings());
                // Null and empty file content are rejected with different exception types, both
                // before any request is sent.
                Assert.Throws<ArgumentNullException>(() => helper.SendSpecializedPostRequestWithAttachment(12, "see file", "shot.png", null));
                Assert.Throws<ArgumentOutOfRangeException>(() => helper.SendSpecializedPostRequestWithAttachment(12, "see file", "shot.png", new byte[0]));
                Assert.Empty(server.Requests);

                var result = helper.SendSpecializedPostRequestWithAttachment(12, "see file", "shot.png", new byte[] { 65, 66 });

                var request = server.Requests[0];
                Assert.StartsWith("multipart/form-data; boundary=", request.Headers["Content-Type"]);
                // The boundary is read back from the Content-Type header so that the expected body
                // can be rebuilt.
                string boundary = request.Headers["Content-Type"].Substring("multipart/form-data; boundary=".Length);
                // Every part begins with CRLF and "--boundary". The content part repeats the
                // Request Tracker lines, including the attachment name. The file part is named
                // attachment_1 and has image/png for this .png name. A closing "--boundary--" CRLF
                // ends the body.
                Assert.Equal(
                    "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"content\"\r\n\r\nid: 12\nAction: comment\nText: see file\nAttachment: shot.png\n"
                    + "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"attachment_1\"; filename=\"shot.png\"\r\nContent-Type: image/png\r\n\r\nAB"
                    + "\r\n--" + boundary + "--\r\n",
                    request.BodyText);
                Assert.False(result.IsErrorResult);
            }
        }
    }
}
