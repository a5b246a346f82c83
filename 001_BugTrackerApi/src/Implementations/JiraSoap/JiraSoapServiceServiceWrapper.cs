/*
 * A SOAP client that, when given a logging delegate, wraps each message writer and reader in spy
 * objects that receive the delegate. It keeps the latest spies so their Xml can be read through
 * XmlWritten and XmlRead. Without a delegate, the base writer and reader are returned unchanged
 * and both properties stay null.
 */
using System.Xml;
using BugTrackerApi.Common;
using BugTrackerApi.Internals;
using BugTrackerApi.JiraConnect;

namespace BugTrackerApi.Implementations.JiraSoap
{
    internal class JiraSoapServiceServiceWrapper : JiraSoapServiceService
    {
        private readonly LoggingDelegate _loggingDelegate;

        private XmlWriterSpy _writer;

        private XmlReaderSpy _reader;

        public JiraSoapServiceServiceWrapper(LoggingDelegate loggingDelegate)
        {
            _loggingDelegate = loggingDelegate;
        }

        protected override XmlWriter GetWriterForMessage(System.Web.Services.Protocols.SoapClientMessage message, int bufferSize)
        {
            if (_loggingDelegate == null)
            {
                return base.GetWriterForMessage(message, bufferSize);
            }

            // Each request replaces the previous spy, so XmlWritten reflects only the most recent
            // outgoing message.
            _writer = new XmlWriterSpy(base.GetWriterForMessage(message, bufferSize), _loggingDelegate);

            return _writer;
        }

        protected override XmlReader GetReaderForMessage(System.Web.Services.Protocols.SoapClientMessage message, int bufferSize)
        {
            if (_loggingDelegate == null)
            {
                return base.GetReaderForMessage(message, bufferSize);
            
            }
            // Each response likewise replaces the previous reader spy.
            _reader = new XmlReaderSpy(base.GetReaderForMessage(message, bufferSize), _loggingDelegate);

            return _reader;
        }


        public string XmlWritten
        {
            get
            {
                if (_writer != null)
                {
                    return _writer.Xml;
                }
                return null;
            }
        }

        public string XmlRead
        {
            get
            {
                if (_reader != null)
                {
                    return _reader.Xml;
                }
                return null;
            }
        }
    }
}
