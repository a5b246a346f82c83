using System.Collections.Generic;
using System.IO;
using System.Xml;
using BugTrackerApi.Internals;
using Xunit;

namespace Enterprise.Tests.BugTrackerApiTests
{
    public class XmlSpyTests
    {
        private const string Document = "<env:Envelope xmlns:env=\"urn:e\"><env:Body a=\"1\"><login><user>jane &amp; co</user><empty /></login><!--c--></env:Body></env:Envelope>";

        [Fact]
        public void WriterSpy_PassesEverythingOn_AndKeepsAndLogsTheXml()
        {
            var logged = new List<string>();
            var target = new StringWriter();
            var spy = new XmlWriterSpy(XmlWriter.Create(target, new XmlWriterSettings { OmitXmlDeclaration = true }), (m, c) => logged.Add(m));

            var source = new XmlDocument();
            source.LoadXml(Document);
            source.WriteTo(spy);
            spy.Flush();
            spy.Flush();

            Assert.Equal(Document, target.ToString());
            Assert.Equal(Document, spy.Xml);
            Assert.Equal(new[] { Document }, logged);

            var silent = new XmlWriterSpy(XmlWriter.Create(new StringWriter()), null);
            silent.WriteElementString("a", "b");
            silent.Flush();
            Assert.Equal("<a>b</a>", silent.Xml);
        }

        [Fact]
        public void ReaderSpy_PassesEverythingOn_AndLogsTheXmlAtTheEnd()
        {
            var logged = new List<string>();
            var spy = new XmlReaderSpy(XmlReader.Create(new StringReader("<?xml version=\"1.0\"?>" + Document)), (m, c) => logged.Add(m));

            var read = new XmlDocument();
            read.Load(spy);

            Assert.Equal(Document, read.OuterXml.Substring(read.OuterXml.IndexOf("<env:")));
            Assert.Equal(Document, spy.Xml);
            Assert.Equal(new[] { Document }, logged);

            var silent = new XmlReaderSpy(XmlReader.Create(new StringReader("<a x=\"1\">b</a>")), null);
            silent.MoveToContent();
            Assert.Equal("b", silent.ReadElementContentAsString());
            Assert.False(silent.Read());
            Assert.Equal("<a x=\"1\">b</a>", silent.Xml);
        }
    }
}
