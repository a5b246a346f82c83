/*
 * Runs an HTTP listener on a free loopback port. A background thread accepts requests one at a
 * time, copies each into Requests, and answers it with the next reply from a queue that the
 * chained Reply calls fill. The constructor starts serving at once, so replies must be queued
 * before a client sends its first request. Once the queue is used up, every further request gets
 * the last reply queued. Disposing closes the listener, which ends the serving loop.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Enterprise.Tests.BugTrackerApiTests
{
    /// <summary>
    /// An HTTP listener on loopback that records each request and answers with the replies queued
    /// for it, in order (the last one is repeated).
    /// </summary>
    internal sealed class LoopbackServer : IDisposable
    {
        /// <summary>
        /// Holds one request as received; the whole body is read before the entry is added to
        /// Requests.
        /// </summary>
        internal sealed class Recorded
        {
            public string Method;
            public string RawUrl;
            public NameValueCollection Headers;
            public byte[] Body;
            /// <summary>
            /// Decodes the raw bytes as UTF-8 on every read; a leading byte-order mark stays in the
            /// string as U+FEFF.
            /// </summary>
            public string BodyText => Encoding.UTF8.GetString(Body);
        }

        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Queued replies as (status code, content type, body). Tests add to the queue while the
        /// serving thread reads it, so both sides take a lock on it.
        /// </summary>
        private readonly List<Tuple<int, string, byte[]>> _replies = new List<Tuple<int, string, byte[]>>();
        private readonly Thread _thread;

        public List<Recorded> Requests { get; } = new List<Recorded>();
        public string Url { get; }

        public LoopbackServer()
        {
            // A TcpListener bound to port 0 gets an unused port from the system; that port is
            // released and then used in the HttpListener prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _thread = new Thread(serve) { IsBackground = true };
            _thread.Start();
        }

        public LoopbackServer Reply(int status, string body, string contentType = "text/plain")
        {
            return Reply(status, Encoding.UTF8.GetBytes(body), contentType);
        }

        /// <summary>
        /// Returns this so that calls chain straight onto the constructor, as in new
        /// LoopbackServer().Reply(...).Reply(...).
        /// </summary>
        public LoopbackServer Reply(int status, byte[] body, string contentType)
        {
            lock (_replies)
                _replies.Add(Tuple.Create(status, contentType, body));
            return this;
        }

        private void serve()
        {
            // Counts the requests answered so far and picks the reply index; it keeps growing past
            // the length of the queue.
            int served = 0;
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext throws once Dispose has closed the listener; returning here ends
                    // the thread instead of letting the exception escape.
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                lock (Requests)
                    Requests.Add(new Recorded
                    {
                        Method = context.Request.HttpMethod,
                        RawUrl = context.Request.RawUrl,
                        Headers = context.Request.Headers,
                        Body = body.ToArray()
                    });

                Tuple<int, string, byte[]> reply;
                lock (_replies)
                    reply = _replies[Math.Min(served++, _replies.Count - 1)];
                context.Response.StatusCode = reply.Item1;
                context.Response.ContentType = reply.Item2;
                // The length has to be set before any body bytes are written to OutputStream;
                // Close then finishes the response.
                context.Response.ContentLength64 = reply.Item3.Length;
                context.Response.OutputStream.Write(reply.Item3, 0, reply.Item3.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // Makes IsListening false and makes the pending GetContext throw, so the serving
            // thread ends.
            _listener.Close();
        }
    }
}
