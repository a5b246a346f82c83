/*
 * Subclasses the MantisConnect SOAP proxy so that, when a logging delegate is given, the XML
 * writer and reader for each message are wrapped in spy objects that receive that delegate. Each
 * new message replaces the stored spy, so XmlWritten and XmlRead reflect the latest message.
 * Without a delegate the base writer and reader are used, and both properties stay null.
 */
using System.Web.Services.Protocols;
using System.Xml;
using BugTrackerApi.Common;
using BugTrackerApi.Internals;
using BugTrackerApi.Web_References.MantisConnect;

namespace BugTrackerApi.Implementations.MantisBT
{
    internal class MantisSoapServiceServiceWrapper : MantisConnect
    {
        private readonly LoggingDelegate _loggingDelegate;
        private XmlWriterSpy _writer;
        private XmlReaderSpy _reader;

        public MantisSoapServiceServiceWrapper(LoggingDelegate loggingDelegate)
        {
            _loggingDelegate = loggingDelegate;
        }

        protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
        {
            if (_loggingDelegate == null)
                return base.GetWriterForMessage(message, bufferSize);

            _writer = new XmlWriterSpy(base.GetWriterForMessage(message, bufferSize), _loggingDelegate);
            return _writer;
        }

        protected override XmlReader GetReaderForMessage(SoapClientMessage message, int bufferSize)
        {
            if (_loggingDelegate == null)
                return base.GetReaderForMessage(message, bufferSize);

            _reader = new XmlReaderSpy(base.GetReaderForMessage(message, bufferSize), _loggingDelegate);
            return _reader;
        }

        public string XmlWritten => _writer?.Xml;

        public string XmlRead => _reader?.Xml;
    }
}
