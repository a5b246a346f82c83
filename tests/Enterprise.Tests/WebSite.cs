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

        public static string Get(string pathAndQuery, string language, out int exitCode)
        {
            var start = new ProcessStartInfo("mono")
            {
                Arguments = $"\"{Path.Combine(HostFolder, "WebHost.exe")}\" \"{pathAndQuery}\"" + (language == null ? "" : $" \"{language}\""),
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
