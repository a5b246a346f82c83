/*
 * Runs a single ASP.NET request in-process. Main parses the arguments and creates an application
 * domain for the site through ApplicationHost.CreateApplicationHost. Main then calls
 * SiteHost.Process across the domain boundary. Process builds a HostWorkerRequest, hands it to
 * HttpRuntime and waits on the request's Done event, which EndOfRequest signals. It then returns
 * the captured output and the last status code that SendStatus recorded.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    /// <summary>
    /// Serves one request of a Web Forms site in-process and prints the response.
    /// Usage: WebHost.exe [--site DIR] PATH[?QUERY] [ACCEPT-LANGUAGE]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Exit codes: 2 for bad usage, 0 when the status is 200, 1 otherwise. For example,
        /// ["--site","x","/Default.aspx?a=1","de"] leaves rest as ["/Default.aspx?a=1","de"].
        /// </summary>
        public static int Main(string[] args)
        {
            var site = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
            var rest = args;
            if (args.Length >= 2 && args[0] == "--site")
            {
                site = Path.GetFullPath(args[1]);
                rest = new string[args.Length - 2];
                Array.Copy(args, 2, rest, 0, rest.Length);
            }
            if (rest.Length < 1)
            {
                Console.Error.WriteLine("usage: WebHost.exe [--site DIR] PATH[?QUERY] [ACCEPT-LANGUAGE]");
                return 2;
            }
            var language = rest.Length > 1 ? rest[1] : null;
            // The site is mounted at virtual path "/" over the site directory, and the returned
            // object is a proxy to the SiteHost in that domain.
            var host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", site);
            int status;
            Console.Write(host.Process(rest[0], language, out status));
            return status == 200 ? 0 : 1;
        }
    }

    /// <summary>
    /// Lives in the site's application domain and runs the request there.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>
        /// Splits at the first '?', so "/a/b.aspx?x=1?y" gives page "a/b.aspx" and query "x=1?y".
        /// The leading slashes are removed from the page.
        /// </summary>
        public string Process(string pathAndQuery, string language, out int status)
        {
            var index = pathAndQuery.IndexOf('?');
            var page = (index < 0 ? pathAndQuery : pathAndQuery.Substring(0, index)).TrimStart('/');
            var query = index < 0 ? string.Empty : pathAndQuery.Substring(index + 1);
            var output = new StringWriter();
            var request = new HostWorkerRequest(page, query, output, language);
            HttpRuntime.ProcessRequest(request);
            // Waits at most two minutes and ignores whether the wait succeeded. On a timeout, the
            // output written so far and the current status (200 if none was sent) are returned.
            request.Done.WaitOne(TimeSpan.FromMinutes(2));
            status = request.Status;
            return output.ToString();
        }

        /// <summary>
        /// Returning null gives the proxy an unlimited lease, so it does not expire between calls.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// A request with the headers the pages read; MapPath is overridden since Mono's default throws.
    /// </summary>
    public class HostWorkerRequest : SimpleWorkerRequest
    {
        private readonly string language;

        public HostWorkerRequest(string page, string query, TextWriter output, string language)
            : base(page, query, output)
        {
            this.language = language;
        }

        public System.Threading.ManualResetEvent Done { get; } = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// Stays 200 unless the runtime calls SendStatus with another code.
        /// </summary>
        public int Status { get; private set; } = 200;

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Status = statusCode;
            base.SendStatus(statusCode, statusDescription);
        }

        public override void EndOfRequest()
        {
            base.EndOfRequest();
            // Signals after the base class has finished, so output and status are complete by the
            // time Process stops waiting.
            Done.Set();
        }

        public override string MapPath(string virtualPath)
        {
            // A null path maps to the application root. "/img/a.png" becomes the application path
            // plus "img" and "a.png", joined with the platform's separator.
            var relative = (virtualPath ?? "/").TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(HttpRuntime.AppDomainAppPath, relative);
        }

        public override string GetKnownRequestHeader(int index)
        {
            // The language is null when no second argument was given, so no Accept-Language value
            // is reported.
            if (index == HeaderAcceptLanguage)
                return language;
            if (index == HeaderHost)
                return "localhost";
            if (index == HeaderUserAgent)
                return "WebHost";
            return base.GetKnownRequestHeader(index);
        }
    }
}
