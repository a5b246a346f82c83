/*
 * Holds the outcome of one HTTP call to FogBugz: status code, status text and raw body, with the
 * body parsed as XML on first use. Callers check IsErrorResult, or call CheckThrowIntelligent to
 * turn a non-OK status or an error element in the body into a FogBugzApiException that carries
 * this result.
 */
namespace BugTrackerApi.Implementations.FogBugz
{
    using System.Net;
    using System.Xml;

    using BugTrackerApi.Properties;

    public class FogBugzApiResultInfo
    {
        private XmlDocument _resultXml;

        public string Result { get; set; }

        /// <summary>
        /// Parses lazily and caches the document. When the body is empty or not XML the parser
        /// returns null, so nothing is cached and each access parses again.
        /// </summary>
        public XmlDocument ResultXml => _resultXml ?? ( _resultXml = FogBugzRestHelper.GetXmlDocumentFromResponse( Result ) );

        public HttpStatusCode StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public bool IsErrorResult => ResultXml != null && ResultXml.SelectSingleNode( "/response/error" ) != null;

        public void CheckThrowIntelligent()
        {
            // An OK status can still carry an error element in the XML body. Any other status
            // throws with the status and the raw body in the message.
            if( StatusCode == HttpStatusCode.OK )
            {
                if( ResultXml != null )
                {
                    var error = FogBugzRestHelper.SafeGetInnerText( ResultXml.SelectSingleNode( "/response/error" ) );
                    if( !string.IsNullOrEmpty( error ) )
                    {
                        var errorCode = FogBugzRestHelper.SafeGetInnerText( ResultXml.SelectSingleNode( "/response/error/@code" ) );
                        throw new FogBugzApiException( string.Format( Resources.FogBugzApiResultInfo_CheckThrowIntelligent_Error__0__communicating_with_FogBugz___1_, errorCode, error ) ) { Result = this };
                    }
                }
            }
            else
            {
                throw new FogBugzApiException( string.Format( Resources.FogBugzApiResultInfo_CheckThrowIntelligent_Error_communicating_with_FogBugz___0_____1_____2_, StatusCode, StatusDescription, Result ).Trim() ) { Result = this };
            }
        }
    }
}
