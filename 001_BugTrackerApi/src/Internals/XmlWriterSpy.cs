/*
 * Wraps an XmlWriter so that everything written to it also goes into a private text copy, which
 * the logger receives under the "xml" category. Every write call is sent first to the wrapped
 * writer and then to the copy. Flush and Close act on the wrapped writer and then log the copy,
 * but only when it has grown since the last log. The write state and namespace lookups come from
 * the wrapped writer alone.
 */
using System;
using System.Text;
using System.Xml;
using BugTrackerApi.Common;

namespace BugTrackerApi.Internals
{
    /// <summary>
    /// Passes everything to the wrapped writer and keeps a copy of the XML written, which it hands
    /// to the logger on Flush and Close. The logger may be null.
    /// </summary>
    internal sealed class XmlWriterSpy : XmlWriter
    {
        private readonly XmlWriter _inner;
        private readonly LoggingDelegate _logger;
        private readonly StringBuilder _xml = new StringBuilder();
        private readonly XmlWriter _copy;
        /// <summary>
        /// Length of the text last sent to the logger; a Flush or Close with nothing new written
        /// therefore logs nothing.
        /// </summary>
        private int _loggedLength;

        public XmlWriterSpy(XmlWriter inner, LoggingDelegate logger)
        {
            _inner = inner;
            _logger = logger;
            // Auto conformance lets the copy hold fragments; the declaration is not omitted, so
            // WriteStartDocument also shows in the copy, which, being written to a StringBuilder,
            // declares utf-16.
            _copy = Create(_xml, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Auto });
        }

        /// <summary>
        /// The XML written so far.
        /// </summary>
        public string Xml
        {
            get
            {
                // Flushes the copy only, so its buffered output reaches _xml before the text is
                // read.
                _copy.Flush();
                return _xml.ToString();
            }
        }

        private void both(Action<XmlWriter> write)
        {
            // The wrapped writer goes first: if it throws, the copy is not written, so the copy
            // holds only what the wrapped writer accepted.
            write(_inner);
            write(_copy);
        }

        private void log()
        {
            string xml = Xml;
            // Example: a Flush after 120 characters logs all 120; another Flush with no new writes
            // logs nothing; after 30 more characters the next Flush logs the full 150 characters,
            // not just the new 30.
            if (xml.Length <= _loggedLength)
                return;

            _loggedLength = xml.Length;
            _logger?.Invoke(xml, "xml");
        }

        /// <summary>
        /// Reports the wrapped writer's state, so after Close the spy counts as closed even though
        /// the copy stays open.
        /// </summary>
        public override WriteState WriteState => _inner.WriteState;
        public override string LookupPrefix(string ns) => _inner.LookupPrefix(ns);

        public override void Flush()
        {
            _inner.Flush();
            log();
        }

        public override void Close()
        {
            // Only the wrapped writer is closed; the copy stays open, so Xml can still be read
            // afterwards.
            _inner.Close();
            log();
        }

        /// <summary>
        /// Every write method below goes through both, so the wrapped output and the copy receive
        /// the same calls in the same order.
        /// </summary>
        public override void WriteStartDocument() => both(w => w.WriteStartDocument());
        public override void WriteStartDocument(bool standalone) => both(w => w.WriteStartDocument(standalone));
        public override void WriteEndDocument() => both(w => w.WriteEndDocument());
        public override void WriteDocType(string name, string pubid, string sysid, string subset) => both(w => w.WriteDocType(name, pubid, sysid, subset));
        public override void WriteStartElement(string prefix, string localName, string ns) => both(w => w.WriteStartElement(prefix, localName, ns));
        public override void WriteEndElement() => both(w => w.WriteEndElement());
        public override void WriteFullEndElement() => both(w => w.WriteFullEndElement());
        public override void WriteStartAttribute(string prefix, string localName, string ns) => both(w => w.WriteStartAttribute(prefix, localName, ns));
        public override void WriteEndAttribute() => both(w => w.WriteEndAttribute());
        public override void WriteCData(string text) => both(w => w.WriteCData(text));
        public override void WriteComment(string text) => both(w => w.WriteComment(text));
        public override void WriteProcessingInstruction(string name, string text) => both(w => w.WriteProcessingInstruction(name, text));
        public override void WriteEntityRef(string name) => both(w => w.WriteEntityRef(name));
        public override void WriteCharEntity(char ch) => both(w => w.WriteCharEntity(ch));
        public override void WriteWhitespace(string ws) => both(w => w.WriteWhitespace(ws));
        public override void WriteString(string text) => both(w => w.WriteString(text));
        public override void WriteSurrogateCharEntity(char lowChar, char highChar) => both(w => w.WriteSurrogateCharEntity(lowChar, highChar));
        public override void WriteChars(char[] buffer, int index, int count) => both(w => w.WriteChars(buffer, index, count));
        /// <summary>
        /// Raw text goes unchecked into both writers, so the copy shows it exactly as written.
        /// </summary>
        public override void WriteRaw(char[] buffer, int index, int count) => both(w => w.WriteRaw(buffer, index, count));
        public override void WriteRaw(string data) => both(w => w.WriteRaw(data));
        /// <summary>
        /// Each writer Base64-encodes the bytes on its own, so both get the same text.
        /// </summary>
        public override void WriteBase64(byte[] buffer, int index, int count) => both(w => w.WriteBase64(buffer, index, count));
    }
}
