/*
 * Subclasses the SOAP client so that each message writer the base class creates is wrapped in an
 * XmlWriterSpy, which also gets the logging delegate. Each new message replaces the stored spy, so
 * Xml holds only the latest message's value and is null until a message has been written.
 */
using BugTrackerApi.Internals;
using System.Web.Services.Protocols;
using System.Xml;

namespace BugTrackerApi.Implementations.Jira
{
    internal class JiraSoapServiceServiceWrapper : BugTrackerApi.JiraConnect.JiraSoapServiceService
    {
        private readonly BugTrackerApi.Common.LoggingDelegate _loggingDelegate;
        private XmlWriterSpy _writer;

        public JiraSoapServiceServiceWrapper(BugTrackerApi.Common.LoggingDelegate loggingDelegate)
        {
            _loggingDelegate = loggingDelegate;
        }

        protected override System.Xml.XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
        {
            _writer = new XmlWriterSpy(base.GetWriterForMessage(message, bufferSize), _loggingDelegate);
            return _writer;
        }

        public string Xml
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
    }
}
