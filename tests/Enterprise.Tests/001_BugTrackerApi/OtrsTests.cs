/*
 * Checks the OTRS SOAP helpers against a LoopbackServer that returns one canned Dispatch reply.
 * ServiceCall builds the envelope from a service number and a positional list of values, posts it,
 * and parses the answer. The test then reads back what was sent. GetSoapXml is also called
 * directly to check which service numbers and value counts it accepts.
 */
using System;
using System.Collections;
using System.Xml;
using BugTrackerApi.Implementations.Otrs;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class OtrsTests
    {
        [Fact]
        public void CreateTicket_PostsTheEscapedEnvelope_AndReadsTheReply()
        {
            // A canned reply whose DispatchResponse holds one child with the text 42, which
            // SafeGetInnerText reads later.
            const string reply = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"
                                 + "<soap:Body><DispatchResponse xmlns=\"/Core\"><s-gensym3>42</s-gensym3></DispatchResponse></soap:Body></soap:Envelope>";
            using (var server = new LoopbackServer().Reply(200, reply, "text/xml"))
            {
                // The values are positional. One of them contains markup and an ampersand, so the
                // test can check that they are escaped as text.
                var data = new ArrayList { "agent", "pw", 2019, "<b>Crash</b> & burn", "Raw", "unlock", 3, "new", "cust", "user", 1, 1 };

                XmlDocument answer = OtrsSoapController.ServiceCall(server.Url + "otrs/rpc.pl", OtrsSoapEnvelopes.ServiceCreateTicket, data);

                var request = server.Requests[0];
                // The SOAPAction header is the namespace and the method joined by '#'.
                Assert.Equal("/Core#Dispatch", request.Headers["SOAPAction"]);
                var sent = new XmlDocument();
                // Encoding.UTF8.GetString keeps a leading byte-order mark as a character, so it is
                // trimmed before parsing.
                sent.LoadXml(request.BodyText.TrimStart('\uFEFF'));
                var ns = new XmlNamespaceManager(sent.NameTable);
                ns.AddNamespace("c", "/Core");
                Assert.Equal("agent", sent.SelectSingleNode("//c:Dispatch/c:c-gensym13", ns).InnerText);
                Assert.Equal("TicketCreate", sent.SelectSingleNode("//c:Dispatch/c:c-gensym19", ns).InnerText);
                // The inner text equals the original string, which shows the markup was sent
                // escaped as text and not as child elements.
                Assert.Equal("<b>Crash</b> & burn", sent.SelectSingleNode("//c:Dispatch/c:c-gensym27", ns).InnerText);
                // The envelope built from these values contains no element of this name.
                Assert.Null(sent.SelectSingleNode("//c:Dispatch/c:c-gensym23", ns));
                Assert.Equal("1", sent.SelectSingleNode("//c:Dispatch/c:c-gensym59", ns).InnerText);

                Assert.Equal("42", OtrsSoapController.SafeGetInnerText(answer, "//*[local-name()='DispatchResponse']/*[1]"));
                // An XPath with no match gives null instead of throwing.
                Assert.Null(OtrsSoapController.SafeGetInnerText(answer, "//missing"));
            }
        }

        [Fact]
        public void UnknownServiceOrTooFewValues_Throw()
        {
            // An unknown service number throws, and so does a service that needs more values than
            // given. The ticket-number envelope is satisfied by two values.
            Assert.Throws<ArgumentOutOfRangeException>(() => OtrsSoapEnvelopes.GetSoapXml(9, new ArrayList { "a", "b" }));
            Assert.Throws<ArgumentOutOfRangeException>(() => OtrsSoapEnvelopes.GetSoapXml(OtrsSoapEnvelopes.ServiceCreateTicketArticle, new ArrayList { "a", "b" }));
            Assert.Equal("TicketCreateNumber", OtrsSoapEnvelopes.GetSoapXml(OtrsSoapEnvelopes.ServiceTicketNumber, new ArrayList { "a", "b" })
                .GetElementsByTagName("c-gensym10")[0].InnerText);
        }
    }
}
