/*
 * Sends XML requests to a Redmine REST endpoint through HttpWebRequest and turns the replies into
 * RedmineApiResultInfo objects or exceptions. Each public Send method builds a request for the one
 * URL given to the constructor with createRequest or createUploadRequest. These add the proxy,
 * authentication and optional user-switch header from the shared settings. The method then hands
 * the request to a receive method inside ProxyProtector.DoProxyProtect. The receive methods read
 * the response body, also from HTTP error replies, and checkHandleThrow turns server errors,
 * failed preconditions and Redmine error lists into exceptions. Static helpers join URL parts and
 * create or parse XML documents.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using BugTrackerApi.Internals;
using BugTrackerApi.Properties;

namespace BugTrackerApi.Implementations.Redmine
{
    internal sealed class RedmineRestHelper
    {
        private readonly string _url;
        private readonly Common.BugTrackerApiSettings _settings;

        private const string UserAgent = "Ralvenor Bug Tracker API v1.0";

        public RedmineRestHelper(string url, Common.BugTrackerApiSettings settings)
        {
            _url = url;
            _settings = settings;
        }

        public static string CombineVirtual(string url, string urlPart)
        {
            if (string.IsNullOrEmpty(url))
                return urlPart;

            if (string.IsNullOrEmpty(urlPart))
                return url;

            return url.TrimEnd('/') + "/" + urlPart.TrimStart('/');
        }

        /// <summary>
        /// Returns null for a null or empty reply, or for one that does not begin with an XML
        /// declaration, so plain-text or empty bodies are never parsed; a body that starts with
        /// "&lt;?xml" but is malformed makes LoadXml throw an XmlException.
        /// </summary>
        public static XmlDocument GetXmlDocumentFromResponse(string responseXml)
        {
            if (string.IsNullOrEmpty(responseXml) || !responseXml.StartsWith("<?xml"))
                return null;

            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(responseXml);

            return xmlDocument;
        }

        public RedmineApiResultInfo SendGetRequest()
        {
            // The request is created and sent inside the delegate passed to DoProxyProtect along
            // with the settings' proxy protector, and what the delegate returns comes back to the
            // caller.
            return ProxyProtector.DoProxyProtect(_settings.BugTrackerHttpProxyProtector, () =>
            {
                var request = createRequest();
                request.Method = "GET";
                return receiveRequest(request);
            });
        }

        public byte[] SendGetRequestBytes()
        {
            return ProxyProtector.DoProxyProtect(_settings.BugTrackerHttpProxyProtector, () =>
            {
                var request = createRequest();
                request.Method = "GET";
                return receiveRequestBytes(request);
            });
        }

        public RedmineApiResultInfo SendPostRequest(XmlDocument xml)
        {
            return ProxyProtector.DoProxyProtect(_settings.BugTrackerHttpProxyProtector, () =>
            {
                var request = createRequest();
                request.Method = "POST";

                // The body is the document's InnerXml encoded as UTF-8, and ContentLength is set
                // to its byte count before GetRequestStream, since HttpWebRequest does not allow
                // changing it once the stream is open.
                var requestBytes = new UTF8Encoding().GetBytes(xml.InnerXml);
                request.ContentLength = requestBytes.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(requestBytes, 0, requestBytes.Length);
                    stream.Flush();
                    stream.Close();
                }

                return receiveRequest(request);
            });
        }

        public RedmineApiResultInfo SendPutRequest(XmlDocument xml)
        {
            return ProxyProtector.DoProxyProtect(_settings.BugTrackerHttpProxyProtector, () =>
            {
                var request = createRequest();
                request.Method = "PUT";

                // Same body encoding and length handling as the POST path; only the method
                // differs.
                var requestBytes = new UTF8Encoding().GetBytes(xml.InnerXml);
                request.ContentLength = requestBytes.Length;

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(requestBytes, 0, requestBytes.Length);
                    stream.Flush();
                    stream.Close();
                }

                return receiveRequest(request);
            });
        }

        /// <summary>
        /// Returns a result built from status code, description and body text for successful and
        /// HTTP error replies alike, which checkHandleThrow may still turn into an exception.
        /// Credentials and impersonation are applied again here with the same values createRequest
        /// already set.
        /// </summary>
        private RedmineApiResultInfo receiveRequest(WebRequest request)
        {
            try
            {
                applyCredentials(request);
                applyImpersonation(request);

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var result = new RedmineApiResultInfo
                    {
                        StatusCode = response.StatusCode,
                        StatusDescription = response.StatusDescription,
                    };

                    var responseStream = response.GetResponseStream();
                    if (responseStream != null)
                        using (var streamReader = new StreamReader(responseStream))
                            result.Result = streamReader.ReadToEnd();

                    return checkHandleThrow(result);
                }
            }
            catch (WebException ex)
            {
                // Only HTTP error replies that carry a response are handled; timeouts, connection
                // failures and other non-protocol errors are rethrown unchanged.
                if (ex.Response == null || ex.Status != WebExceptionStatus.ProtocolError)
                    throw;

                var httpWebResponse = (HttpWebResponse)ex.Response;
                // A 407 reply is rethrown rather than turned into a result, so it leaves the
                // DoProxyProtect delegate as a WebException.
                if (httpWebResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    throw;
                
                // A reply such as 404 or 422 ends up here with its body read, so a Redmine errors
                // document in it is still reported by checkHandleThrow.
                var result = new RedmineApiResultInfo
                {
                    StatusCode = httpWebResponse.StatusCode,
                    StatusDescription = httpWebResponse.StatusDescription,
                };

                var responseStream = httpWebResponse.GetResponseStream();
                if (responseStream != null)
                    using (var streamReader = new StreamReader(responseStream))
                        result.Result = streamReader.ReadToEnd();
                
                return checkHandleThrow(result);
            }
        }

        /// <summary>
        /// Returns the raw response body as bytes for successful and HTTP error replies alike, with
        /// no status check, and null when the response has no stream.
        /// </summary>
        private byte[] receiveRequestBytes(WebRequest request)
        {
            try
            {
                applyCredentials(request);
                applyImpersonation(request);

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var responseStream = response.GetResponseStream();
                    if (responseStream != null)
                        using (var memoryStream = new MemoryStream())
                        {
                            responseStream.CopyTo(memoryStream);
                            return memoryStream.ToArray();
                        }
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null || ex.Status != WebExceptionStatus.ProtocolError)
                    throw;

                var httpWebResponse = (HttpWebResponse)ex.Response;
                if (httpWebResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    throw;
                
                var responseStream = httpWebResponse.GetResponseStream();
                if (responseStream != null)
                    using (var memoryStream = new MemoryStream())
                    {
                        responseStream.CopyTo(memoryStream);
                        return memoryStream.ToArray();
                    }
            }

            return null;
        }

        /// <summary>
        /// Checks in a fixed order. A 500 status throws with code, description and body formatted
        /// into a resource message. A 412 status throws with the description, or with the status
        /// name "PreconditionFailed" when the description is empty. Otherwise any /errors/error
        /// elements in ResultXml are gathered into one exception, and a result with no XML or no
        /// such elements is returned as it is.
        /// </summary>
        private static RedmineApiResultInfo checkHandleThrow(RedmineApiResultInfo result)
        {
            if (result.StatusCode == HttpStatusCode.InternalServerError)
            {
                throw new Exception(string.Format(Resources.SR_Redmine_Error500, result.StatusCode, result.StatusDescription, result.Result).Trim());
            }
            
            if (result.StatusCode == HttpStatusCode.PreconditionFailed)
            {
                var errorText = !string.IsNullOrEmpty(result.StatusDescription) ? result.StatusDescription : result.StatusCode.ToString();
                throw new Exception(errorText);
            }

            if (result.ResultXml == null)
                return result;

            // The path is absolute, so only error elements directly under a root element named
            // errors count; each becomes a line "- " plus its text, and the joined block is
            // trimmed before formatting.
            var errorNodes = result.ResultXml.SelectNodes("/errors/error");
            if (errorNodes == null || errorNodes.Count <= 0)
                return result;

            var errorBuilder = new StringBuilder();

            foreach (XmlNode node in errorNodes)
                errorBuilder.AppendLine("- " + node.InnerText);

            throw new Exception(string.Format(Resources.SR_Redmine_ErrorReturnedInXml, Environment.NewLine, errorBuilder.ToString().Trim()));
        }

        /// <summary>
        /// When a token is configured it goes into Credentials as the user name with a fixed
        /// placeholder password, otherwise the user name and password are used; in both cases the
        /// Basic header below is built from the user name and password.
        /// </summary>
        private void applyCredentials(WebRequest request)
        {
            request.Credentials = string.IsNullOrEmpty(_settings.TokenString) // If there is a token string specified then use it as user name and use a random input as password.
                ? (ICredentials)new NetworkCredential(_settings.UserName, _settings.Password) // without a token and instead use user name password
                : (ICredentials)new NetworkCredential(_settings.TokenString, "12345-random");

            setBasicAuthHeader(request, _settings.UserName, _settings.Password);
        }

        /// <summary>
        /// Writes the Authorization header directly, so the credentials go out with the first
        /// request instead of only after a 401 challenge, which is all NetworkCredential alone
        /// would do. The text "user:password" is encoded with Encoding.Default and then Base64.
        /// </summary>
        private static void setBasicAuthHeader(WebRequest request, string userName, string userPassword)
        {
            var authInfo = userName + ":" + userPassword;
            authInfo = Convert.ToBase64String(Encoding.Default.GetBytes(authInfo));
            request.Headers["Authorization"] = "Basic " + authInfo;
        }

        /// <summary>
        /// Adds the X-Redmine-Switch-User header only when an author user name is set and a custom
        /// settings provider built from the same settings has UseUserImpersonation on; otherwise no
        /// header is added.
        /// </summary>
        private void applyImpersonation(WebRequest request)
        {
            if (string.IsNullOrEmpty(_settings.AuthorUserNameIntelligent))
                return;

            var customSettingsPropertyGridProvider = new RedmineCustomSettingsPropertyGridProvider(_settings);
            if (customSettingsPropertyGridProvider.UseUserImpersonation)
                request.Headers["X-Redmine-Switch-User"] = _settings.AuthorUserNameIntelligent;
        }

        /// <summary>
        /// The URL gets the token from prepareUrl, and the proxy comes from the proxy protector's
        /// factory when one is set, or is null, which means no proxy. KeepAlive lets successive
        /// calls reuse connections.
        /// </summary>
        private HttpWebRequest createRequest()
        {
            var request = (HttpWebRequest)WebRequest.Create(prepareUrl(_url));
            request.Proxy = _settings.BugTrackerHttpProxyProtector?.Proxy?.Invoke();
            request.Accept = "application/xml";
            request.ContentType = "application/xml";
            request.KeepAlive = true;
            request.UserAgent = UserAgent;
            applyCredentials(request);
            applyImpersonation(request);
            return request;
        }

        private string prepareUrl(string url)
        {
            if (string.IsNullOrEmpty(_settings.TokenString))
                return url;

            url = url.TrimEnd('?', '&');

            return url.Contains("?") ? (url + "&key=" + _settings.TokenString) : (url + "?key=" + _settings.TokenString);
        }

        /// <summary>
        /// Starts an empty document whose first child is the declaration version='1.0'
        /// encoding='utf-8'. That declaration is part of the InnerXml the POST and PUT paths send.
        /// </summary>
        public static XmlDocument CreateXmlDocument()
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.AppendChild(xmlDocument.CreateProcessingInstruction("xml", "version='1.0' encoding='" + Encoding.UTF8.BodyName + "'"));
            return xmlDocument;
        }

        /// <summary>
        /// Returns null for a missing node instead of throwing.
        /// </summary>
        public static string SafeGetInnerText(XmlNode node)
        {
            return node?.InnerText;
        }

        /// <summary>
        /// Same as createRequest except that Accept and ContentType are application/octet-stream,
        /// because the body is raw file bytes rather than XML.
        /// </summary>
        private HttpWebRequest createUploadRequest()
        {
            var request = (HttpWebRequest)WebRequest.Create(prepareUrl(_url));
            request.Proxy = _settings.BugTrackerHttpProxyProtector?.Proxy?.Invoke();
            request.Accept = "application/octet-stream";
            request.ContentType = "application/octet-stream";
            request.KeepAlive = true;
            request.UserAgent = UserAgent;
            applyCredentials(request);
            applyImpersonation(request);
            return request;
        }

        /// <summary>
        /// Posts the raw bytes without setting ContentLength. The reply is still read as text and
        /// checked the same way as for the XML requests.
        /// </summary>
        public RedmineApiResultInfo SendUploadRequest(byte[] fileContent)
        {
            return ProxyProtector.DoProxyProtect(_settings.BugTrackerHttpProxyProtector, () =>
            {
                var request = createUploadRequest();
                request.Method = "POST";

                using (var stream = request.GetRequestStream())
                {
                    stream.Write(fileContent, 0, fileContent.Length);
                    stream.Flush();
                    stream.Close();
                }

                return receiveUploadRequest(request);
            });
        }

        /// <summary>
        /// Same handling as receiveRequest: status and body text from successful and HTTP error
        /// replies alike, with 407 and non-protocol errors rethrown.
        /// </summary>
        private RedmineApiResultInfo receiveUploadRequest(WebRequest request)
        {
            try
            {
                applyCredentials(request);
                applyImpersonation(request);

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    var result = new RedmineApiResultInfo
                    {
                        StatusCode = response.StatusCode,
                        StatusDescription = response.StatusDescription,
                    };

                    var responseStream = response.GetResponseStream();
                    if (responseStream != null)
                        using (var streamReader = new StreamReader(responseStream))
                            result.Result = streamReader.ReadToEnd();

                    return checkHandleThrow(result);
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null || ex.Status != WebExceptionStatus.ProtocolError)
                    throw;

                var httpWebResponse = (HttpWebResponse)ex.Response;
                if (httpWebResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    throw;
                
                var result = new RedmineApiResultInfo
                {
                    StatusCode = httpWebResponse.StatusCode,
                    StatusDescription = httpWebResponse.StatusDescription,
                };

                var responseStream = httpWebResponse.GetResponseStream();
                if (responseStream != null)
                    using (var streamReader = new StreamReader(responseStream))
                        result.Result = streamReader.ReadToEnd();
                
                return checkHandleThrow(result);
            }
        }
    }
}
