/*
 * Sends an OTRS SOAP request over HTTP POST and returns the parsed XML reply. ServiceCall gets a
 * request from CreateWebRequest, writes the envelope built by OtrsSoapEnvelopes into it and reads
 * the whole response, after which SafeGetInnerText reads single values from that reply.
 */
using System.Collections;
using System.IO;
using System.Net;
using System.Xml;

namespace BugTrackerApi.Implementations.Otrs
{
	internal class OtrsSoapController
	{
		/// <summary>
		/// Настраивает необходимые параметры для POST запроса к OTRS
		/// </summary>
		/// <param name="url">URL - целевой запрос</param>
		/// <returns>Объект WebRequest для запроса</returns>
		public static HttpWebRequest CreateWebRequest(string url)
		{
			var webRequest = (HttpWebRequest)WebRequest.Create(url);
			webRequest.Headers.Add("SOAPAction", "/Core#Dispatch");
			webRequest.ContentType = "text/xml;charset=\"utf-8\"";
			webRequest.Accept = "text/xml";
			webRequest.Method = "POST";
			webRequest.Proxy = WebRequest.DefaultWebProxy;
			return webRequest;
		}

		/// <summary>
		/// The envelope is written and the request stream is disposed before GetResponse is called,
		/// so the body is complete when the response is requested. Network or HTTP error statuses
		/// surface as WebException.
		/// </summary>
		public static XmlDocument ServiceCall(string url, int service, ArrayList data)
		{
			var webRequest = CreateWebRequest(url);

			string result;
			using (var stream = webRequest.GetRequestStream())
				OtrsSoapEnvelopes.GetSoapXml(service, data).Save(stream);
			using (var response = webRequest.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream()))
				result = reader.ReadToEnd();
			var responseOtrsDoc = new XmlDocument();
			responseOtrsDoc.XmlResolver = null;
			responseOtrsDoc.LoadXml(result);
			return responseOtrsDoc;
		}

		/// <summary>
		/// Returns null instead of throwing when the XPath matches no node.
		/// </summary>
		public static string SafeGetInnerText(XmlDocument doc, string xPath)
		{
			XmlNode node = doc.SelectSingleNode(xPath);
			return node != null ? node.InnerText : null;
		}
	}
}
