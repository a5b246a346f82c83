/*
 * Holds a Redmine REST response's raw text and HTTP status, parsing the text into XML lazily on
 * first ResultXml access and caching that document.
 */
using System.Net;
using System.Xml;

namespace BugTrackerApi.Implementations.Redmine {
    internal class RedmineApiResultInfo {
        private XmlDocument _resultXml;
        public string Result {
            get; set;
        }
        public XmlDocument ResultXml {
            get {
                return _resultXml ?? (_resultXml = RedmineRestHelper.GetXmlDocumentFromResponse(Result));
            }
        }

        public HttpStatusCode StatusCode { get; set; }
        public string StatusDescription { get; set; }
    }
}
