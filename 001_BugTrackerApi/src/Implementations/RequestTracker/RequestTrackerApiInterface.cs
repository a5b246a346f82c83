/*
 * Sends requests to a Request Tracker REST endpoint and interprets the replies. SendPostRequest
 * posts form-encoded field blocks, and SendSpecializedPostRequestWithAttachment posts a ticket
 * comment with one file as multipart data. Both get their request from createRequest, which
 * applies the configured proxy, and pass it to receiveRequest. receiveRequest reads the status and
 * body into a RequestTrackerApiResultInfo even for error statuses, and a 500 becomes a
 * RequestTrackerApiException. The static parsers skip the leading status lines of a body and read
 * the rest as name/value pairs or as '#'-prefixed error messages.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using BugTrackerApi.Common;
using BugTrackerApi.Internals;
using RestSharp;

namespace BugTrackerApi.Implementations.RequestTracker
{
	/// <remarks />
	[Serializable]
	internal class RequestTrackerApiException : Exception
	{
		/// <remarks />
		public RequestTrackerApiException()
		{
		}

		/// <remarks />
		public RequestTrackerApiException(string message)
			: base(message)
		{
		}

		/// <remarks />
		public RequestTrackerApiException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <remarks />
		protected RequestTrackerApiException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <remarks />
		public RequestTrackerApiResultInfo Result { get; set; }
	}

	/// <summary>
	/// Every request goes to the single URL given here, so the caller picks the REST path when
	/// constructing it.
	/// </summary>
	internal class RequestTrackerRestHelper
	{
		[DebuggerDisplay("{Name} = {Value}")]
		public class InfoPair
		{
			public string Name { get; set; }
			public string Value { get; set; }
		}

		/// <summary>
		/// SendPostRequest renders a category as one form field named Name, whose value is its
		/// pairs as "key: value" lines.
		/// </summary>
		[DebuggerDisplay("{Name}")]
		public class PostCategory
		{
			public string Name { get; set; }
			public PostPair[] Values { get; set; }
		}

		[DebuggerDisplay("{Name} = {Value}")]
		public class PostPair
		{
			public string Name { get; set; }
			public string Value { get; set; }
		}

		private readonly string _url;
		private readonly BugTrackerApiSettings _settings;
		private const string UserAgent = "Contoso Bug Tracker API v1.0";

		public RequestTrackerRestHelper(string url, BugTrackerApiSettings settings)
		{
			_url = url;
			_settings = settings;
		}

		public static string CombineVirtual(string url, string urlPart)
		{
			if (string.IsNullOrEmpty(url)) return urlPart;
			if (string.IsNullOrEmpty(urlPart)) return url;

			return string.Format("{0}/{1}", url.TrimEnd('/'), urlPart.TrimStart('/'));
		}

		/// <summary>
		/// Returns null rather than an empty array when no error lines remain after isFalsePositive
		/// filtering.
		/// </summary>
		public static string[] GetErrorsFromResonse(string response)
		{
			if (string.IsNullOrEmpty(response) || response.Trim().Length <= 0) 
				return null;

			List<string> errors = new List<string>();

			response = response.Trim();
			// Splitting on both '\r' and '\n' gives an extra empty piece for each CRLF, so the two
			// skipped entries are pieces rather than text lines. For "status\r\n\r\n# Bad", the
			// status line and one empty piece are skipped.
			string[] responseLines = response.Split(new[] { '\r', '\n' });
			int nLineNo = 0;

			foreach (string responseLine in responseLines)
			{
				if (nLineNo <= 1) // skip the first header's lines
				{
					nLineNo++;
					continue;
				}
				
				string line = responseLine.Trim();

				if (line.StartsWith("#"))
				{
					if (!isFalsePositive(line))
						errors.Add(line.TrimStart('#', ' ', '\t').Trim());
				}

				nLineNo++;
			}

			return errors.Count <= 0 ? null : errors.ToArray();
		}

		/// <summary>
		/// RT also prefixes success notices with '#'. These unanchored, case-insensitive patterns
		/// drop lines such as "# Ticket 12 created." so they are not reported as errors.
		/// </summary>
		private static bool isFalsePositive(string line)
		{
			return Regex.IsMatch(line, @"# Ticket \d+ created\.", RegexOptions.IgnoreCase)
				|| Regex.IsMatch(line, @"# Ticket \d+ updated\.", RegexOptions.IgnoreCase)
				|| Regex.IsMatch(line, @"# Message recorded", RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Each piece after the first two is split at its first colon into a trimmed Name and
		/// Value. A piece with no colon, or one starting with a colon, is stored whole as both Name
		/// and Value, so the empty pieces from CRLF give empty pairs, which GetPairValue skips.
		/// Empty input gives an empty array.
		/// </summary>
		public static InfoPair[] GetResultPairsFromResonse(string response)
		{
			if (string.IsNullOrEmpty(response) || response.Trim().Length <= 0)
				return new InfoPair[0];

			List<InfoPair> resultPairs = new List<InfoPair>();
			
			response = response.Trim();
			string[] responseLines = response.Split(new[] { '\r', '\n' });
			int nLineNo = 0;

			foreach (string responseLine in responseLines)
			{
				if (nLineNo <= 1) // skip the first header's lines
				{
					nLineNo++;
					continue;
				}

				string line = responseLine.Trim();
				int colonIndex = line.IndexOf(':');

				if (colonIndex <= 0)
				{
					resultPairs.Add(new InfoPair { Name = responseLine, Value = responseLine });
					continue;
				}

				resultPairs.Add(new InfoPair
				{
					Name = line.Substring(0, colonIndex).Trim(),
					Value = line.Substring(colonIndex + 1).Trim()
				});

				nLineNo++;
			}

			return resultPairs.ToArray();
		}

		/// <summary>
		/// Each category with non-null Values becomes "Name=" plus its lines, followed by '&amp;'.
		/// A null data array sends an empty body.
		/// </summary>
		public RequestTrackerApiResultInfo SendPostRequest(PostCategory[] data)
		{
			// Create HTTP connection
			HttpWebRequest w = createRequest();

			w.Method = "POST";
			w.Accept = "*/*";
			w.ContentType = "application/x-www-form-urlencoded";
			w.UserAgent = UserAgent;

			StringBuilder dataLine = new StringBuilder();

			if (data != null)
			{
				foreach (var category in data)
				{
					if (category.Values == null) continue;
					StringBuilder valueLine = new StringBuilder();
					foreach (var pair in category.Values)
						valueLine.AppendFormat("{0}: {1}\n", HttpUtility.UrlEncode(pair.Name), HttpUtility.UrlEncode(makeMultiLine(pair.Value)));
					dataLine.AppendFormat("{0}={1}&", HttpUtility.UrlEncode(category.Name), valueLine);
				}
			}

			byte[] record = new UTF8Encoding().GetBytes(dataLine.ToString());
			// ContentLength cannot be changed once GetRequestStream is called, so it is set first
			// from the UTF-8 byte count.
			w.ContentLength = record.Length;

			using (Stream s = w.GetRequestStream())
			{
				s.Write(record, 0, record.Length);
				s.Flush();
				s.Close();
			}

			return receiveRequest(w);
		}

		/// <summary>
		/// Writes two parts: a "content" part holding the nvc entries as "key: value" lines, then
		/// an "attachment_1" part with the raw bytes and the given Content-Type, then the closing
		/// boundary. It sends default credentials and reads the reply only after the body is
		/// written.
		/// </summary>
		private RequestTrackerApiResultInfo doHttpUploadFile(string attachmentFileName, byte[] attachmentContent, string contentType, NameValueCollection nvc)
		{
			string boundary = string.Format("---------------------------{0}", DateTime.Now.Ticks.ToString("x"));
			byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");

			// Create HTTP connection
			HttpWebRequest w = createRequest();

			w.ContentType = string.Format("multipart/form-data; boundary={0}", boundary);
			w.Method = "POST";
			w.KeepAlive = true;
			w.UserAgent = UserAgent;
			w.Credentials = CredentialCache.DefaultCredentials;

			using (Stream requestStream = w.GetRequestStream())
			{
				StringBuilder valueLine = new StringBuilder();
				foreach (string key in nvc.Keys)
					valueLine.AppendFormat("{0}: {1}\n", key, makeMultiLine(nvc[key]));

				requestStream.Write(boundarybytes, 0, boundarybytes.Length);

				const string contentPropertyFormat = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
				string contentProperty = string.Format(contentPropertyFormat, "content", valueLine);
				byte[] contentPropertyBytes = System.Text.Encoding.UTF8.GetBytes(contentProperty);
				requestStream.Write(contentPropertyBytes, 0, contentPropertyBytes.Length);

				requestStream.Write(boundarybytes, 0, boundarybytes.Length);
				const string contentTypeHeaderFormat = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
				string contentTypeHeader = string.Format(contentTypeHeaderFormat, "attachment_1", attachmentFileName, contentType);
				byte[] filesPropertyBytes = System.Text.Encoding.UTF8.GetBytes(contentTypeHeader);
				requestStream.Write(filesPropertyBytes, 0, filesPropertyBytes.Length);

				requestStream.Write(attachmentContent, 0, attachmentContent.Length);

				byte[] trailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
				requestStream.Write(trailer, 0, trailer.Length);
				requestStream.Flush();
				requestStream.Close();

				return receiveRequest(w);
			}
		}

		/// <summary>
		/// The ticket number is written in invariant culture so it carries no group separators. The
		/// MIME type comes from the file extension.
		/// </summary>
		public RequestTrackerApiResultInfo SendSpecializedPostRequestWithAttachment(int ticketID, string comment, string attachmentFileName, byte[] attachmentContent)
		{
			if (attachmentContent == null) throw new ArgumentNullException("attachmentContent");
			if (attachmentContent.Length == 0) throw new ArgumentOutOfRangeException("attachmentContent");

			NameValueCollection nvc = new NameValueCollection
			{
				{"id", ticketID.ToString(CultureInfo.InvariantCulture)},
				{"Action", "comment"},
				{"Text", comment},
				{"Attachment", attachmentFileName}
			};

			string contentType = MimeHelper.MapFileExtensionToMimeType(Path.GetExtension(attachmentFileName));

			return doHttpUploadFile(attachmentFileName, attachmentContent, contentType, nvc);
		}

		private static string makeMultiLine(string value)
		{
			if (string.IsNullOrEmpty(value)) return value;

			// RT require the multiline value use a new \n at the start of the line
			// http://requesttracker.wikia.com/wiki/REST
			value = value.Replace("\r\n", "\n");
			value = value.Replace('\r', '\n');
			// The normalization must happen first: "a\r\nb\rc" becomes "a\nb\nc" and then "a\n b\n
			// c".
			value = value.Replace("\n", "\n ");

			return value;
		}

		/// <summary>
		/// Timeouts, connection failures and any other WebException without a protocol response are
		/// rethrown unchanged.
		/// </summary>
		private static RequestTrackerApiResultInfo receiveRequest(WebRequest request)
		{
			// Get response
			try
			{
				// Get response 
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				{
					// Read the response into a Stream object.
					RequestTrackerApiResultInfo result = new RequestTrackerApiResultInfo { StatusCode = response.StatusCode, StatusDescription = response.StatusDescription };
					Stream responseStream = response.GetResponseStream();
					if (responseStream != null)
					{
						using (StreamReader readStream = new StreamReader(responseStream))
						{
							result.Result = readStream.ReadToEnd();
						}
					}

					return checkHandleThrow(result);
				}
			}
			catch (WebException ex)
			{
				if (ex.Response == null || ex.Status != WebExceptionStatus.ProtocolError)
					throw;

				// .NET throws a WebException all the time when the status code is not 200
				HttpWebResponse response = (HttpWebResponse)ex.Response;
				RequestTrackerApiResultInfo result = new RequestTrackerApiResultInfo { StatusCode = response.StatusCode, StatusDescription = response.StatusDescription };
				Stream responseStream = response.GetResponseStream();
				if (responseStream != null)
				{
					using (StreamReader readStream = new StreamReader(responseStream))
					{
						result.Result = readStream.ReadToEnd();
					}
				}

				return checkHandleThrow(result);
			}
		}

		/// <summary>
		/// Only a 500 is acted on here, and CheckThrowIntelligent throws for it because 500 is not
		/// a success code. Other statuses, 4xx included, are returned for the caller to inspect.
		/// </summary>
		private static RequestTrackerApiResultInfo checkHandleThrow(RequestTrackerApiResultInfo result)
		{
			if (result.StatusCode == HttpStatusCode.InternalServerError)
			{
				result.CheckThrowIntelligent();
				return null;
			}

			return result;
		}

		private HttpWebRequest createRequest()
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
			// With no proxy source configured, the null-conditionals give null, and a null Proxy
			// makes the request connect directly instead of using the system default.
			request.Proxy = _settings.BugTrackerHttpProxyProtector?.Proxy?.Invoke();
			return request;
		}

		public static string SafeGetInnerText(XmlNode node)
		{
			if (node == null)
				return null;

			return node.InnerText;
		}

		/// <summary>
		/// Returns the Value of the first pair whose non-empty Name matches ignoring case, so "id"
		/// finds "Id". Null input, an empty array, an empty name or no match all give null.
		/// </summary>
		public static string GetPairValue(InfoPair[] infoPairs, string name)
		{
			if (infoPairs == null || infoPairs.Length == 0 || string.IsNullOrEmpty(name))
				return null;

			foreach (InfoPair pair in infoPairs)
			{
				if (!string.IsNullOrEmpty(pair.Name) 
					&& string.Compare(pair.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
					return pair.Value;
			}

			return null;
		}
	}
}
