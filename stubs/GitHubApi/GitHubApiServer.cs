// Stand-in for the GitHub REST API (outside service, not reachable here): a small HTTP server on
// loopback that answers the authenticated user's repository listing (GET /user/repos) from its own
// data file. The token comes as "access_token" in the query or as "Authorization: token X".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace GitHubApi.Stub
{
    public sealed class GitHubApiServer : IDisposable
    {
        private readonly XDocument _data;
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>
        /// Loads the users and repositories from the data file and starts listening on a free
        /// loopback port.
        /// </summary>
        public GitHubApiServer(string dataFile)
        {
            _data = XDocument.Load(dataFile);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The base address, ending with "/".
        /// </summary>
        public string Url { get; }

        private void serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                int status;
                object body = answer(context.Request, out status);
                byte[] bytes = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(body));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private object answer(HttpListenerRequest request, out int status)
        {
            if (string.IsNullOrEmpty(request.UserAgent))
                return error(403, "Request forbidden by administrative rules. Please make sure your request has a User-Agent header.", out status);
            if (request.HttpMethod != "GET" || request.Url.AbsolutePath.TrimEnd('/') != "/user/repos")
                return error(404, "Not Found", out status);

            string token = request.QueryString["access_token"];
            string authorization = request.Headers["Authorization"];
            // Only the "token" scheme is read from the Authorization header here, while GitHub
            // also accepts a "Bearer" token there.
            if (token == null && authorization != null && authorization.StartsWith("token ", StringComparison.OrdinalIgnoreCase))
                token = authorization.Substring("token ".Length).Trim();

            XElement user = _data.Root.Elements("user").FirstOrDefault(u => !string.IsNullOrEmpty(token) && (string)u.Attribute("token") == token);
            if (user == null)
                return error(401, "Bad credentials", out status);

            status = 200;
            string login = (string)user.Attribute("login");
            // All of the user's repos come back in one response, with only these six keys and the
            // user as owner. GitHub pages /user/repos (30 per page by default, with page and
            // per_page parameters and a Link header). It also lists repositories the user reaches
            // as a collaborator or organization member.
            return user.Elements("repo").Select(r => new Dictionary<string, object>
            {
                { "id", (int)r.Attribute("id") },
                { "name", (string)r.Attribute("name") },
                { "full_name", login + "/" + (string)r.Attribute("name") },
                { "private", (bool)r.Attribute("private") },
                { "description", (string)r.Attribute("description") },
                { "owner", new Dictionary<string, object> { { "login", login }, { "id", (int)user.Attribute("id") } } }
            }).ToList();
        }

        private static object error(int code, string message, out int status)
        {
            status = code;
            return new Dictionary<string, object> { { "message", message } };
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
