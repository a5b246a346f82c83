/*
 * Sends one HTTP request per call to the URL given at construction and wraps the response in a
 * FogBugzApiResultInfo. Each Send method gets a request from createRequest, which applies the
 * proxy from settings. It then sets the method and headers, writes any body, and hands off to
 * receiveRequest. receiveRequest reads the status and body, including from error responses that
 * carry an HTTP status, and passes the result through checkHandleThrow, which turns a 500 into a
 * FogBugzApiException. Static helpers join URL parts, parse response XML and read node text.
 */
namespace BugTrackerApi.Implementations.FogBugz
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Web;
    using System.Xml;

    using BugTrackerApi.Common;

    internal class FogBugzRestHelper
    {
        #region Private members
        /// <summary>
        /// Target of every request from this instance; it is fixed at construction, so each URL
        /// needs its own helper.
        /// </summary>
        private readonly string _url;
        /// <summary>
        /// Source of the optional proxy that createRequest applies to each request.
        /// </summary>
        private readonly BugTrackerApiSettings _settings;

        private const string UserAgent = "Ralvenor Bug Tracker API v1.0";
        #endregion

        /// <summary>
        /// Combines a full url with a virtual part (Equivalent for Path.Combine, but for full urls)
        /// </summary>
        /// <param name="url">Url path to combine with</param>
        /// <param name="urlPart">The sub path</param>
        /// <returns>The combined url parts</returns>
        public static string CombineVirtual( string url, string urlPart )
        {
            // When one side is empty, the other side is returned unchanged, without a slash being
            // added.
            if( string.IsNullOrEmpty( url ) )
            {
                return urlPart;
            }

            if( string.IsNullOrEmpty( urlPart ) )
            {
                return url;
            }

            return String.Format( "{0}/{1}", url.TrimEnd( '/' ), urlPart.TrimStart( '/' ) );
        }

        public static XmlDocument GetXmlDocumentFromResponse( string responseXml )
        {
            // Only bodies that start with an XML declaration are parsed. Any other text, including
            // an HTML page or a body with leading whitespace, gives null rather than an exception.
            if( ( string.IsNullOrEmpty( responseXml ) ) || ( !responseXml.StartsWith( "<?xml" ) ) )
            {
                return null;
            }

            var ret = new XmlDocument();
            // A body that starts with the declaration but is malformed makes LoadXml throw an
            // XmlException.
            ret.LoadXml( responseXml );
            return ret;
        }

        #region Public methods
        public FogBugzRestHelper( string url, BugTrackerApiSettings settings )
        {
            _url = url;
            _settings = settings;
        }

        /// <summary>
        /// Sends a GET request to the url specified in the constructor.
        /// </summary>
        /// <returns>Result</returns>
        public FogBugzApiResultInfo SendGetRequest()
        {

            // GET sends no body, so no ContentLength is set and no request stream is opened.
            HttpWebRequest request = createRequest();

            request.Method = "GET";
            request.Accept = "*/*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.UserAgent = UserAgent;

            return receiveRequest( request );
        }

        /// <summary>
        /// Sends a DELETE request to the url specified in the constructor.
        /// </summary>
        /// <returns>Result</returns>
        public FogBugzApiResultInfo SendDeleteRequest()
        {
            HttpWebRequest request = createRequest();

            request.Method = "DELETE";
            request.Accept = "*/*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.UserAgent = UserAgent;

            return receiveRequest( request );
        }

        /// <summary>
        /// Sends a POST request of the specified XML to the url specified in the constructor
        /// </summary>
        /// <param name="xml">XML to send as the request.</param>
        /// <returns>Result</returns>
        public FogBugzApiResultInfo SendPostRequest( XmlDocument xml )
        {
            HttpWebRequest request = createRequest();

            request.Method = "POST";
            request.Accept = "*/*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.UserAgent = UserAgent;

            // The body is the document's InnerXml encoded as UTF-8. ContentLength counts bytes,
            // not characters, so it is taken from the encoded array and must be set before the
            // request stream is opened.
            byte[] xmlBytes = new UTF8Encoding().GetBytes( xml.InnerXml );
            request.ContentLength = xmlBytes.Length;

            // Closing the stream completes the body before receiveRequest calls GetResponse.
            using( Stream requestStream = request.GetRequestStream() )
            {
                requestStream.Write( xmlBytes, 0, xmlBytes.Length );
                requestStream.Flush();
                requestStream.Close();
            }

            return receiveRequest( request );
        }

        /// <summary>
        /// Sends a POST request of the specified data to the url specified in the constructor
        /// </summary>
        /// <param name="data">An array of name,value pairs to be encoded and POSTed to the server.</param>
        /// <returns>Result</returns>
        public FogBugzApiResultInfo SendPostRequest( PostPair[] data )
        {
            HttpWebRequest request = createRequest();

            request.Method = "POST";
            request.Accept = "*/*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.UserAgent = UserAgent;

            var encodedPostData = new StringBuilder( "" );

            if( data != null )
            {
                // Each pair becomes name=value, with both sides URL-encoded and an ampersand after
                // it. For Name "cmd" and Value "a b" this gives "cmd=a+b&". A null array sends an
                // empty body with ContentLength 0.
                foreach( var pair in data )
                {
                    encodedPostData.AppendFormat( "{0}={1}&",
                        HttpUtility.UrlEncode( pair.Name ),
                        HttpUtility.UrlEncode( pair.Value ) );
                }
            }

            byte[] postData = new UTF8Encoding().GetBytes( encodedPostData.ToString() );
            request.ContentLength = postData.Length;

            using( Stream requestStream = request.GetRequestStream() )
            {
                requestStream.Write( postData, 0, postData.Length );
                requestStream.Flush();
                requestStream.Close();
            }

            return receiveRequest( request );
        }

        /// <summary>
        /// Sends a PUT request of the specified data to the url specified in the constructor
        /// </summary>
        /// <param name="xml">XML to send as the request.</param>
        /// <returns>Result</returns>
        public FogBugzApiResultInfo SendPutRequest( XmlDocument xml )
        {
            HttpWebRequest request = createRequest();

            request.Method = "PUT";
            request.Accept = "*/*";
            request.ContentType = "application/x-www-form-urlencoded";
            request.UserAgent = UserAgent;

            // As with POST, the length comes from the UTF-8 bytes and is set before the stream is
            // requested.
            byte[] xmlBytes = new UTF8Encoding().GetBytes( xml.InnerXml );
            request.ContentLength = xmlBytes.Length;

            using( Stream requestStream = request.GetRequestStream() )
            {
                requestStream.Write( xmlBytes, 0, xmlBytes.Length );
                requestStream.Flush();
                requestStream.Close();
            }

            return receiveRequest( request );
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Builds a result from the status and body whether the server answered with success or
        /// with an HTTP error status.
        /// </summary>
        private static FogBugzApiResultInfo receiveRequest( WebRequest request )
        {
            try
            {
                using( var response = (HttpWebResponse)request.GetResponse() )
                {
                    var ret = new FogBugzApiResultInfo
                    {
                        StatusCode = response.StatusCode,
                        StatusDescription = response.StatusDescription,
                    };

                    Stream responseStream = response.GetResponseStream();
                    if( responseStream != null )
                    {
                        using( var stmReader = new StreamReader( responseStream ) )
                        {
                            ret.Result = stmReader.ReadToEnd();
                        }
                    }

                    return checkHandleThrow( ret );
                }
            }
            catch( WebException ex )
            {
                // Only protocol errors carry a server response to read. Timeouts, name-resolution
                // failures and connection failures have no response, so they propagate as
                // WebException.
                if( ( ex.Response == null ) || ( ex.Status != WebExceptionStatus.ProtocolError ) )
                {
                    throw;
                }

                // Error statuses other than 500, such as 404, reach the caller as an ordinary
                // result and are not thrown.
                var response = (HttpWebResponse)ex.Response;
                var ret = new FogBugzApiResultInfo
                {
                    StatusCode = response.StatusCode,
                    StatusDescription = response.StatusDescription,
                };

                Stream responseStream = response.GetResponseStream();
                if( responseStream != null )
                {
                    using( var stmReader = new StreamReader( responseStream ) )
                    {
                        ret.Result = stmReader.ReadToEnd();
                    }
                }

                return checkHandleThrow( ret );
            }
        }

        private static FogBugzApiResultInfo checkHandleThrow( FogBugzApiResultInfo result )
        {
            // A 500 goes to CheckThrowIntelligent. It throws because the status is not OK, and its
            // message contains the status code, the description and the raw body.
            if( result.StatusCode == HttpStatusCode.InternalServerError )
            {
                result.CheckThrowIntelligent();

                return null;
            }

            return result;
        }

        private HttpWebRequest createRequest()
        {
            var ret = (HttpWebRequest)WebRequest.Create( _url );

            // When the settings have no proxy protector or its Proxy delegate is null, the chain
            // yields null and the request is sent without a proxy.
            ret.Proxy = _settings.BugTrackerHttpProxyProtector?.Proxy?.Invoke();

            return ret;
        }
        #endregion

        /// <summary>
        /// Lets callers pass the result of SelectSingleNode directly. A missing node gives null
        /// instead of a NullReferenceException.
        /// </summary>
        public static string SafeGetInnerText( XmlNode node )
        {
            if( node == null )
            {
                return null;
            }
            return node.InnerText;
        }

        /// <summary>
        /// One form field for SendPostRequest, where Name and Value are URL-encoded before sending.
        /// </summary>
        public class PostPair
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
    }
}
