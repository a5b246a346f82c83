// Stand-in for the work-item server (not the product's code): the server's whole state is one XML
// file. The application setting "TeamFoundationServer:<server URL>" names that file (a relative path
// is taken from the program's folder); a URL below a configured server URL (a project collection)
// uses that server's file. Every answer is read from the file; saving a work item writes it back.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    internal sealed class ServerData
    {
        internal const string SettingPrefix = "TeamFoundationServer:";

        private static readonly Dictionary<string, ServerData> Servers = new Dictionary<string, ServerData>(StringComparer.OrdinalIgnoreCase);

        private readonly string _path;
        private XDocument _document;
        private DateTime _loadedWriteTime;

        private ServerData(string path)
        {
            _path = path;
        }

        /// <summary>
        /// The server that answers at the URL: the longest configured server URL that is the URL or a
        /// parent of it. Throws a WebException when no setting names one, as an unreachable server does.
        /// </summary>
        internal static ServerData ForUrl(Uri uri)
        {
            string url = uri.AbsoluteUri.TrimEnd('/');
            string bestKey = null;
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                if (key == null || !key.StartsWith(SettingPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                string serverUrl = key.Substring(SettingPrefix.Length).TrimEnd('/');
                bool matches = string.Equals(url, serverUrl, StringComparison.OrdinalIgnoreCase)
                    || url.StartsWith(serverUrl + "/", StringComparison.OrdinalIgnoreCase);
                if (matches && (bestKey == null || key.Length > bestKey.Length))
                {
                    bestKey = key;
                }
            }

            if (bestKey == null)
            {
                throw new WebException(string.Format("No work item server answers at '{0}': no application setting '{1}{0}' names its data file.", url, SettingPrefix));
            }

            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[bestKey]));
            lock (Servers)
            {
                ServerData data;
                if (!Servers.TryGetValue(path, out data))
                {
                    data = new ServerData(path);
                    Servers.Add(path, data);
                }

                return data;
            }
        }

        internal string FilePath
        {
            get { return _path; }
        }

        /// <summary>
        /// The server's data; read again whenever the file changed since it was last read or written.
        /// </summary>
        internal XElement Root
        {
            get
            {
                DateTime writeTime = File.GetLastWriteTimeUtc(_path);
                if (_document == null || writeTime != _loadedWriteTime)
                {
                    _document = XDocument.Load(_path);
                    _loadedWriteTime = writeTime;
                }

                return _document.Root;
            }
        }

        internal void Write()
        {
            _document.Save(_path);
            _loadedWriteTime = File.GetLastWriteTimeUtc(_path);
        }

        internal XElement FindWorkItem(int id)
        {
            return Root.Elements("workItem").FirstOrDefault(e => (int)e.Attribute("id") == id);
        }

        internal int NextWorkItemId()
        {
            return Root.Elements("workItem").Select(e => (int)e.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Attachment files are kept in a folder beside the data file.
        /// </summary>
        internal string AttachmentFolder
        {
            get { return _path + ".attachments"; }
        }
    }
}
