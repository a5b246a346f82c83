/*
 * Builds the SOAP request documents sent to OTRS by filling fixed XML envelope templates with
 * caller values. GetSoapXml picks a template by service code, escapes every value in the list,
 * substitutes the values by position with String.Format and parses the result into an XmlDocument.
 * Each template is a Dispatch call with two caller-supplied leading parameters and two fixed ones,
 * followed by name/value element pairs, so the order of items in the list must match the
 * placeholder order of the chosen template.
 */
using System;
using System.Collections;
using System.Security;
using System.Xml;

namespace BugTrackerApi.Implementations.Otrs
{
	internal static class OtrsSoapEnvelopes
	{
		/// <summary>
		/// Service codes accepted by GetSoapXml, each selecting one of the three templates below.
		/// </summary>
		internal const int ServiceTicketNumber = 1;
		internal const int ServiceCreateTicket = 2;
		internal const int ServiceCreateTicketArticle = 3;

		/// <summary>
		/// The list must hold at least 2, 12 or 19 items for the chosen service; fewer makes the
		/// ArrayList indexer throw ArgumentOutOfRangeException, and extra items are ignored. The
		/// caller's list is left unchanged because escaping builds a new list.
		/// </summary>
		internal static XmlDocument GetSoapXml(int service, ArrayList data)
		{
			var otrsData = new XmlDocument();
			// Escaping comes before formatting because values are pasted as raw text into XML,
			// where an unescaped '<' or '&' would make LoadXml fail or alter the document
			// structure; for example "a<b" becomes "a&lt;b".
			data = EscapeValues(data);
			switch (service)
			{
				case ServiceTicketNumber:
					// Only the two leading Dispatch parameters come from the caller here.
					string soapTicketNumberData = String.Format(SoapTicketNumber, data[0], data[1]);
					otrsData.LoadXml(soapTicketNumberData);
					return otrsData;
				case ServiceCreateTicket:
					// Items map to placeholders by index: 3 to Title, 4 to Queue, and so on
					// through 11 to UserID. Item 2 must still exist for indexing, but its
					// placeholder sits inside an XML comment, so it does not become an element.
					string soapCreateTicketData = String.Format(SoapCreateTicket,
						data[0],
						data[1],
						data[2],
						data[3],
						data[4],
						data[5],
						data[6],
						data[7],
						data[8],
						data[9],
						data[10],
						data[11]);
					otrsData.LoadXml(soapCreateTicketData);
					return otrsData;
				case ServiceCreateTicketArticle:
					// Items 2 to 18 fill the value slots of the ArticleSend pairs from TicketID to
					// Loop in template order. The int-typed slots receive the item's string form,
					// so 1 becomes "1".
					string soapCreateTicketArticleData = String.Format(SoapCreateTicketArticle,
						data[0],
						data[1],
						data[2],
						data[3],
						data[4],
						data[5],
						data[6],
						data[7],
						data[8],
						data[9],
						data[10],
						data[11],
						data[12],
						data[13],
						data[14],
						data[15],
						data[16],
						data[17],
						data[18]);
					otrsData.LoadXml(soapCreateTicketArticleData);
					return otrsData;
			}
			// Reached only when service matches none of the three codes.
			throw new ArgumentOutOfRangeException("service");
		}

		/// <summary>
		/// Returns a new list of the same length in which every item is converted to a string and
		/// XML-escaped; Convert.ToString turns a null item into an empty string.
		/// </summary>
		private static ArrayList EscapeValues(ArrayList data)
		{
			var values = new ArrayList(data.Count);
			foreach (var item in data)
				values.Add(SecurityElement.Escape(Convert.ToString(item)));
			return values;
		}

		/// <summary>
		/// Placeholders are index-based format items, so a literal brace added to any template
		/// would have to be doubled to keep String.Format from throwing FormatException.
		/// </summary>
		internal static string SoapTicketNumber = @"<?xml version=""1.0"" encoding=""utf-8""?>
			  <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:soapenc=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" soap:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
				<soap:Body>
				  <Dispatch xmlns=""/Core"">
					<c-gensym4 xsi:type=""xsd:string"">{0}</c-gensym4>
					<c-gensym6 xsi:type=""xsd:string"">{1}</c-gensym6>

					<c-gensym8 xsi:type=""xsd:string"">TicketObject</c-gensym8>
					<c-gensym10 xsi:type=""xsd:string"">TicketCreateNumber</c-gensym10>
				  </Dispatch>
				</soap:Body>
			  </soap:Envelope>";

		/// <summary>
		/// Each value placeholder sits in the element directly after the element naming its field,
		/// keeping every name/value pair adjacent.
		/// </summary>
		internal static string SoapCreateTicket = @"<?xml version=""1.0"" encoding=""utf-8""?>
			  <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:soapenc=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" soap:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
				<soap:Body>
				  <Dispatch xmlns=""/Core"">
					<c-gensym13 xsi:type=""xsd:string"">{0}</c-gensym13>
					<c-gensym15 xsi:type=""xsd:string"">{1}</c-gensym15>

					<c-gensym17 xsi:type=""xsd:string"">TicketObject</c-gensym17>
					<c-gensym19 xsi:type=""xsd:string"">TicketCreate</c-gensym19>
			<!--
					<c-gensym21 xsi:type=""xsd:string"">TN</c-gensym21>
					<c-gensym23 xsi:type=""xsd:long"">{2}</c-gensym23>
			-->
					<c-gensym25 xsi:type=""xsd:string"">Title</c-gensym25>
					<c-gensym27 xsi:type=""xsd:string"">{3}</c-gensym27>

					<c-gensym29 xsi:type=""xsd:string"">Queue</c-gensym29>
					<c-gensym31 xsi:type=""xsd:string"">{4}</c-gensym31>

					<c-gensym33 xsi:type=""xsd:string"">Lock</c-gensym33>
					<c-gensym35 xsi:type=""xsd:string"">{5}</c-gensym35>

					<c-gensym37 xsi:type=""xsd:string"">PriorityID</c-gensym37>
					<c-gensym39 xsi:type=""xsd:int"">{6}</c-gensym39>

					<c-gensym41 xsi:type=""xsd:string"">State</c-gensym41>
					<c-gensym43 xsi:type=""xsd:string"">{7}</c-gensym43>

					<c-gensym45 xsi:type=""xsd:string"">CustomerID</c-gensym45>
					<c-gensym47 xsi:type=""xsd:string"">{8}</c-gensym47>

					<c-gensym49 xsi:type=""xsd:string"">CustomerUser</c-gensym49>
					<c-gensym51 xsi:type=""xsd:string"">{9}</c-gensym51>

					<c-gensym53 xsi:type=""xsd:string"">OwnerID</c-gensym53>
					<c-gensym55 xsi:type=""xsd:int"">{10}</c-gensym55>

					<c-gensym57 xsi:type=""xsd:string"">UserID</c-gensym57>
					<c-gensym59 xsi:type=""xsd:int"">{11}</c-gensym59>
				  </Dispatch>
				</soap:Body>
			  </soap:Envelope>";

		/// <summary>
		/// Uses nineteen placeholders, {0} to {18}, matching the nineteen items GetSoapXml reads
		/// for ServiceCreateTicketArticle.
		/// </summary>
		internal static string SoapCreateTicketArticle = @"<?xml version=""1.0"" encoding=""utf-8""?>
			  <soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:soapenc=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" soap:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
				<soap:Body>
				  <Dispatch xmlns=""/Core"">
					<c-gensym62 xsi:type=""xsd:string"">{0}</c-gensym62>
					<c-gensym64 xsi:type=""xsd:string"">{1}</c-gensym64>

					<c-gensym66 xsi:type=""xsd:string"">TicketObject</c-gensym66>
					<c-gensym68 xsi:type=""xsd:string"">ArticleSend</c-gensym68>

					<c-gensym70 xsi:type=""xsd:string"">TicketID</c-gensym70>
					<c-gensym72 xsi:type=""xsd:int"">{2}</c-gensym72>

					<c-gensym74 xsi:type=""xsd:string"">ArticleType</c-gensym74>
					<c-gensym76 xsi:type=""xsd:string"">{3}</c-gensym76>

					<c-gensym78 xsi:type=""xsd:string"">SenderType</c-gensym78>
					<c-gensym80 xsi:type=""xsd:string"">{4}</c-gensym80>

					<c-gensym82 xsi:type=""xsd:string"">From</c-gensym82>
					<c-gensym84 xsi:type=""xsd:string"">{5}</c-gensym84>

					<c-gensym86 xsi:type=""xsd:string"">To</c-gensym86>
					<c-gensym88 xsi:type=""xsd:string"">{6}</c-gensym88>

					<c-gensym90 xsi:type=""xsd:string"">Cc</c-gensym90>
					<c-gensym92 xsi:type=""xsd:string"">{7}</c-gensym92>

					<c-gensym94 xsi:type=""xsd:string"">ReplyTo</c-gensym94>
					<c-gensym96 xsi:type=""xsd:string"">{8}</c-gensym96>

					<c-gensym98 xsi:type=""xsd:string"">Subject</c-gensym98>
					<c-gensym100 xsi:type=""xsd:string"">{9}</c-gensym100>

					<c-gensym102 xsi:type=""xsd:string"">Body</c-gensym102>
					<c-gensym104 xsi:type=""xsd:string"">{10}</c-gensym104>

					<c-gensym106 xsi:type=""xsd:string"">MessageID</c-gensym106>
					<c-gensym108 xsi:type=""xsd:string"">{11}</c-gensym108>

					<c-gensym110 xsi:type=""xsd:string"">Charset</c-gensym110>
					<c-gensym112 xsi:type=""xsd:string"">{12}</c-gensym112>

					<c-gensym114 xsi:type=""xsd:string"">HistoryType</c-gensym114>
					<c-gensym116 xsi:type=""xsd:string"">{13}</c-gensym116>

					<c-gensym118 xsi:type=""xsd:string"">HistoryComment</c-gensym118>
					<c-gensym120 xsi:type=""xsd:string"">{14}</c-gensym120>

					<c-gensym122 xsi:type=""xsd:string"">UserID</c-gensym122>
					<c-gensym124 xsi:type=""xsd:int"">{15}</c-gensym124>

					<c-gensym126 xsi:type=""xsd:string"">NoAgentNotify</c-gensym126>
					<c-gensym128 xsi:type=""xsd:int"">{16}</c-gensym128>

					<c-gensym130 xsi:type=""xsd:string"">MimeType</c-gensym130>
					<c-gensym132 xsi:type=""xsd:string"">{17}</c-gensym132>

					<c-gensym134 xsi:type=""xsd:string"">Loop</c-gensym134>
					<c-gensym136 xsi:type=""xsd:int"">{18}</c-gensym136>
				  </Dispatch>
				</soap:Body>
			  </soap:Envelope>";
	}
}
