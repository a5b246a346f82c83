using System.IO;
using System.Net;

namespace BugTrackerApi
{
    /// <summary>
    /// Static helper that returns the raw JSON text of the repository listing without parsing it.
    /// </summary>
    public class GitHubConnect
    {
        /// <summary>
        /// Address of the repository listing, with the access token; set it to use another server.
        /// </summary>
        public static string GitHubApiUrl { get; set; } = "https://api.github.com/user/repos?access_token=YOUR_ACCESS_TOKEN";

        /// <summary>
        /// Makes request to the GitHub API and returns the JSON response
        /// </summary>
        /// <returns>A string containing the JSON response from the GitHub API</returns>
        public static string getProject()
        {
            // The listing comes from the authenticated user's repositories endpoint.
            string githubAPI = GitHubApiUrl;
            WebRequest request = WebRequest.Create(githubAPI);

            request.Method = "GET";
            // The GitHub API rejects requests without a User-Agent header.
            ((HttpWebRequest)request).UserAgent = "sample-web-app"; WebResponse response = request.GetResponse();
            StreamReader stream = new StreamReader(response.GetResponseStream());

            // The whole body is read into one string, so a large listing is held in memory at
            // once.
            return stream.ReadToEnd();
        }
    }
}
