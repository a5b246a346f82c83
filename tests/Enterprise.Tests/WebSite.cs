using System.Diagnostics;
using System.IO;

namespace Enterprise.Tests
{
    /// <summary>
    /// Serves requests of the WebHost example's site by starting the example, as its README command does.
    /// </summary>
    public static class WebSite
    {
        /// <summary>
        /// The test classes that serve pages run one after another: processes that compile the same site at once
        /// break each other's build in the shared ASP.NET temporary folder.
        /// </summary>
        public const string Collection = "WebSite";

        /// <summary>
        /// The WebHost example's build output, in the same configuration as the tests.
        /// </summary>
        public static string HostFolder
        {
            get
            {
                var output = new DirectoryInfo(Path.GetDirectoryName(typeof(WebSite).Assembly.Location));
                var root = output.Parent.Parent.Parent.Parent.Parent.FullName;
                return Path.Combine(root, "examples", "WebHost", "bin", output.Parent.Name, output.Name);
            }
        }

        public static string Get(string pathAndQuery, string language = null)
        {
            int exitCode;
            return Get(pathAndQuery, language, out exitCode);
        }

        /// <summary>
        /// Serves the request from the site in <paramref name="site"/> (the WebHost's --site option) when it is given.
        /// </summary>
        public static string Get(string pathAndQuery, string language, out int exitCode, string site = null)
        {
            var start = new ProcessStartInfo("mono")
            {
                Arguments = $"\"{Path.Combine(HostFolder, "WebHost.exe")}\" " + (site == null ? "" : $"--site \"{site}\" ") + $"\"{pathAndQuery}\"" + (language == null ? "" : $" \"{language}\""),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
                return output;
            }
        }
    }
}
