/*
 * Checks that GitHubConnect.getProject returns the raw JSON repository listing from the address in
 * GitHubApiUrl, here pointed at a local GitHubApiServer fed from github.xml. It also checks that a
 * refused token surfaces as a WebException carrying 401.
 */
using System.Net;
using BugTrackerApi;
using GitHubApi.Stub;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class ConnectTests
    {
        [Fact]
        public void GitHubGetProject_ReturnsTheListingOfTheTokensUser_AndAWrongTokenIsRefused()
        {
            // GitHubApiUrl is static and shared with every other test. Its value is kept here and
            // put back in the finally block even when an assertion fails.
            string defaultUrl = GitHubConnect.GitHubApiUrl;
            using (var server = new GitHubApiServer("github.xml"))
            {
                try
                {
                    GitHubConnect.GitHubApiUrl = server.Url + "user/repos?access_token=local-token-octo";
                    string json = GitHubConnect.getProject();
                    Assert.StartsWith("[{\"id\":5001,\"name\":\"bug-tracker-api\",\"full_name\":\"octo-dev/bug-tracker-api\"", json);
                    Assert.Contains("\"full_name\":\"octo-dev/test-plans\"", json);
                    Assert.DoesNotContain("sandbox", json);

                    GitHubConnect.GitHubApiUrl = server.Url + "user/repos?access_token=YOUR_ACCESS_TOKEN";
                    var error = Assert.Throws<WebException>(() => GitHubConnect.getProject());
                    Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)error.Response).StatusCode);
                }
                finally
                {
                    GitHubConnect.GitHubApiUrl = defaultUrl;
                }
            }
        }
    }
}
