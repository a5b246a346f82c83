/*
 * Runs the Redmine REST helper and the issue controller against a LoopbackServer. The replies are
 * queued in the order the code makes its requests, so Requests shows exactly what was sent each
 * time. The tests cover authentication, the API key added to every URL, the impersonation header,
 * mapping an issue's XML into a ZbtIssue with its attachment, how error statuses become
 * exceptions, and resending a request after the proxy protector gives credentials.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Implementations.Redmine;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class RedmineTests
    {
        /// <summary>
        /// Basic credentials, an API token, a user to act as, and impersonation turned on through
        /// an advanced setting; a proxy protector can be passed in.
        /// </summary>
        private static BugTrackerApiSettings settings(BugTrackerHttpProxyProtector protector = null)
        {
            return new BugTrackerApiSettings
            {
                UserName = "jane",
                Password = "secret",
                TokenString = "T0K",
                AuthorUserNameIntelligent = "bob",
                AdvancedSettings = new Dictionary<string, string> { { "Redmine-UseUserImpersonation", "True" } },
                BugTrackerHttpProxyProtector = protector
            };
        }

        [Fact]
        public void GetIssue_SendsKeyCredentialsAndSwitchUser_AndFillsTheIssueWithItsAttachment()
        {
            using (var server = new LoopbackServer())
            {
                string issueXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><issue><id>7</id><subject>Crash</subject><description>On start</description>"
                                  + "<tracker id=\"1\" name=\"Bug\"/><status id=\"2\" name=\"New\"/><priority id=\"4\" name=\"Normal\"/>"
                                  + "<custom_fields type=\"array\"><custom_field id=\"5\" name=\"Build\"><value>1.2</value></custom_field></custom_fields>"
                                  + "<attachments type=\"array\"><attachment><filename>log.txt</filename><filesize>3</filesize><content_url>" + server.Url
                                  + "attachments/download/9/log.txt</content_url></attachment></attachments></issue>";
                // Two replies in order: the issue XML answers the GET, and the three bytes answer
                // the attachment download made while the issue is filled.
                server.Reply(200, issueXml, "application/xml").Reply(200, new byte[] { 1, 2, 3 }, "application/octet-stream");

                // The URL already ends in "?", and the recorded path shows the key appended right
                // after it without a second separator.
                var result = new RedmineRestHelper(RedmineRestHelper.CombineVirtual(server.Url, "issues/7.xml?"), settings()).SendGetRequest();
                var issue = new ZbtIssue();
                // Passing true makes the fill download each attachment's content, which is the
                // second request.
                RedminIssueController.FillIssueFromRedmine(settings(), issue, result.ResultXml, true);

                var request = server.Requests[0];
                Assert.Equal("/issues/7.xml?key=T0K", request.RawUrl);
                // The Basic header is built from user:password encoded with Encoding.Default and
                // then Base64.
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.Default.GetBytes("jane:secret")), request.Headers["Authorization"]);
                // Impersonation is on, so the impersonated user name is sent as the switch-user
                // header.
                Assert.Equal("bob", request.Headers["X-Redmine-Switch-User"]);
                // The attachment URL from the XML gets the same key parameter as the API call.
                Assert.Equal("/attachments/download/9/log.txt?key=T0K", server.Requests[1].RawUrl);

                Assert.Equal("7", issue.IssueID);
                Assert.Equal("Crash", issue.Summary);
                Assert.Equal("New", issue.State);
                Assert.Equal("Bug", issue.Type);
                // The four fixed Redmine fields come first, followed by the custom fields by name.
                // AssignedTo is listed even though the XML has no assignee, and its value is null.
                Assert.Equal(new[] { "Redmine-Tracker", "Redmine-Status", "Redmine-Priority", "Redmine-AssignedTo", "Build" }, Array.ConvertAll(issue.Fields, f => f.Name));
                Assert.Equal("1.2", issue.GetFieldByName("Build").Value);
                Assert.Null(issue.GetFieldByName("Redmine-AssignedTo").Value);
                var attachment = Assert.Single(issue.Attachments);
                Assert.Equal("log.txt", attachment.FileName);
                Assert.Equal(new byte[] { 1, 2, 3 }, attachment.FileContent);
                // The file size from the XML is kept as text in the attachment's advanced
                // settings.
                Assert.Equal("3", attachment.AdvancedSettings["filesize"]);
            }
        }

        [Fact]
        public void ErrorReplies_Throw()
        {
            // The three replies are used by the POST, the PUT and the GET below, in that order.
            using (var server = new LoopbackServer()
                       .Reply(422, "<?xml version=\"1.0\"?><errors><error>Subject cannot be blank</error><error>Tracker is invalid</error></errors>", "application/xml")
                       .Reply(500, "boom")
                       .Reply(412, ""))
            {
                // These settings have no impersonation setting, so no switch-user header is
                // expected.
                var helper = new RedmineRestHelper(server.Url + "issues.xml", new BugTrackerApiSettings { UserName = "jane", Password = "secret" });
                var document = RedmineRestHelper.CreateXmlDocument();
                document.AppendChild(document.CreateElement("issue"));

                var inXml = Assert.Throws<Exception>(() => helper.SendPostRequest(document));
                // A 422 reply with an errors document becomes one Exception listing each error on
                // its own line, each prefixed with "- ".
                Assert.Equal("Redmine returned errors:" + Environment.NewLine + "- Subject cannot be blank" + Environment.NewLine + "- Tracker is invalid", inXml.Message);
                Assert.EndsWith("<issue />", server.Requests[0].BodyText);
                Assert.Null(server.Requests[0].Headers["X-Redmine-Switch-User"]);

                // A 500 with a body that is not XML gives a message containing the status code
                // name. The empty 412 gives just the status description.
                Assert.Contains("InternalServerError", Assert.Throws<Exception>(() => helper.SendPutRequest(document)).Message);
                Assert.Equal("Precondition Failed", Assert.Throws<Exception>(() => helper.SendGetRequest()).Message);
            }
        }

        [Fact]
        public void ProxyAuthenticationRequired_IsSentAgainOnceTheProtectorGaveCredentials()
        {
            using (var server = new LoopbackServer().Reply(407, "").Reply(200, "<?xml version=\"1.0\"?><issues/>", "application/xml"))
            {
                int asked = 0;
                // The callback counts its calls and agrees only on the first one.
                var protector = new BugTrackerHttpProxyProtector { ProvideProxyCredentials = () => ++asked == 1 };

                var result = new RedmineRestHelper(server.Url + "issues.xml", settings(protector)).SendGetRequest();

                // One 407 leads to one request to the protector and exactly one resend, whose 200
                // reply is parsed.
                Assert.Equal(1, asked);
                Assert.Equal(2, server.Requests.Count);
                Assert.Equal("issues", result.ResultXml.DocumentElement.Name);
            }

            using (var server = new LoopbackServer().Reply(407, ""))
            {
                var refused = new BugTrackerHttpProxyProtector { ProvideProxyCredentials = () => false };
                // When the protector refuses, the 407 comes out as a WebException and nothing is
                // resent.
                var error = Assert.Throws<WebException>(() => new RedmineRestHelper(server.Url, settings(refused)).SendGetRequest());
                Assert.Equal(HttpStatusCode.ProxyAuthenticationRequired, ((HttpWebResponse)error.Response).StatusCode);
                Assert.Single(server.Requests);
            }
        }
    }
}
