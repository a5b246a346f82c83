/*
 * Wraps an XmlReader so that the XML pulled through it is also rebuilt as text and handed to the
 * logger under the "xml" category. Read advances the wrapped reader and, while a node is still
 * returned, mirrors that node into a private XmlWriter over a StringBuilder. The first Read that
 * finds no more nodes logs the whole text once. All other members answer straight from the wrapped
 * reader, so a parser sees the same nodes with or without the spy.
 */
using System.Text;
using System.Xml;
using BugTrackerApi.Common;

namespace BugTrackerApi.Internals
{
    /// <summary>
    /// Passes everything to the wrapped reader and keeps a copy of each node read, which it hands
    /// to the logger once the reader reaches the end. The logger may be null.
    /// </summary>
    internal sealed class XmlReaderSpy : XmlReader
    {
        private readonly XmlReader _inner;
        private readonly LoggingDelegate _logger;
        private readonly StringBuilder _xml = new StringBuilder();
        /// <summary>
        /// Writes into _xml; the text in _xml is complete only after this writer is flushed, which
        /// the Xml property does.
        /// </summary>
        private readonly XmlWriter _copy;
        /// <summary>
        /// Set when the end has been reached and logged, so further Read calls at the end log
        /// nothing more.
        /// </summary>
        private bool _logged;

        public XmlReaderSpy(XmlReader inner, LoggingDelegate logger)
        {
            _inner = inner;
            _logger = logger;
            // Auto conformance lets the copy hold a fragment as well as a whole document; the copy
            // gets no XML declaration of its own.
            _copy = XmlWriter.Create(_xml, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Auto, OmitXmlDeclaration = true });
        }

        /// <summary>
        /// The XML read so far.
        /// </summary>
        public string Xml
        {
            get
            {
                // The writer buffers, so without this flush the text could lack the most recent
                // nodes.
                _copy.Flush();
                return _xml.ToString();
            }
        }

        public override bool Read()
        {
            // Logging waits for the end: a caller that stops reading early, or closes the reader
            // first, sends nothing to the logger.
            if (!_inner.Read())
            {
                if (!_logged)
                {
                    _logged = true;
                    _logger?.Invoke(Xml, "xml");
                }

                return false;
            }

            // Only nodes reached through Read are copied; moving between attributes through the
            // members further down leaves the copy unchanged.
            copyNode();
            return true;
        }

        private void copyNode()
        {
            // Node types not listed here, such as the XML declaration or a document type, are read
            // but not copied.
            switch (_inner.NodeType)
            {
                case XmlNodeType.Element:
                    // The element keeps its prefix and namespace; WriteAttributes with false
                    // leaves out attributes that exist only as defaults from a DTD or schema.
                    _copy.WriteStartElement(_inner.Prefix, _inner.LocalName, _inner.NamespaceURI);
                    _copy.WriteAttributes(_inner, false);
                    // The reader gives no EndElement node for <a/>, so the copy closes it here;
                    // <a></a> arrives as an element plus an EndElement, and the EndElement case
                    // writes it back as <a></a>.
                    if (_inner.IsEmptyElement)
                        _copy.WriteEndElement();
                    break;
                case XmlNodeType.EndElement:
                    _copy.WriteFullEndElement();
                    break;
                case XmlNodeType.Text:
                    _copy.WriteString(_inner.Value);
                    break;
                case XmlNodeType.CDATA:
                    _copy.WriteCData(_inner.Value);
                    break;
                // Both kinds of whitespace are kept, so the logged text keeps the layout of the
                // input.
                case XmlNodeType.Whitespace:
                case XmlNodeType.SignificantWhitespace:
                    _copy.WriteWhitespace(_inner.Value);
                    break;
                case XmlNodeType.Comment:
                    _copy.WriteComment(_inner.Value);
                    break;
                case XmlNodeType.ProcessingInstruction:
                    _copy.WriteProcessingInstruction(_inner.Name, _inner.Value);
                    break;
                // An entity reference the reader did not expand is kept by name, not by its
                // replacement text.
                case XmlNodeType.EntityReference:
                    _copy.WriteEntityRef(_inner.Name);
                    break;
            }
        }

        /// <summary>
        /// The members below answer from the wrapped reader's current position, so they agree with
        /// the node Read last copied.
        /// </summary>
        public override XmlNodeType NodeType => _inner.NodeType;
        public override string Name => _inner.Name;
        public override string LocalName => _inner.LocalName;
        public override string NamespaceURI => _inner.NamespaceURI;
        public override string Prefix => _inner.Prefix;
        public override bool HasValue => _inner.HasValue;
        public override string Value => _inner.Value;
        public override int Depth => _inner.Depth;
        public override string BaseURI => _inner.BaseURI;
        public override bool IsEmptyElement => _inner.IsEmptyElement;
        public override int AttributeCount => _inner.AttributeCount;
        public override bool EOF => _inner.EOF;
        public override ReadState ReadState => _inner.ReadState;
        public override XmlNameTable NameTable => _inner.NameTable;
        public override string GetAttribute(int i) => _inner.GetAttribute(i);
        public override string GetAttribute(string name) => _inner.GetAttribute(name);
        public override string GetAttribute(string name, string namespaceURI) => _inner.GetAttribute(name, namespaceURI);
        public override void MoveToAttribute(int i) => _inner.MoveToAttribute(i);
        public override bool MoveToAttribute(string name) => _inner.MoveToAttribute(name);
        public override bool MoveToAttribute(string name, string ns) => _inner.MoveToAttribute(name, ns);
        public override bool MoveToElement() => _inner.MoveToElement();
        public override bool MoveToFirstAttribute() => _inner.MoveToFirstAttribute();
        public override bool MoveToNextAttribute() => _inner.MoveToNextAttribute();
        public override bool ReadAttributeValue() => _inner.ReadAttributeValue();
        public override string LookupNamespace(string prefix) => _inner.LookupNamespace(prefix);
        public override void ResolveEntity() => _inner.ResolveEntity();
        /// <summary>
        /// Closes only the wrapped reader and does not log; the copy stays readable through Xml.
        /// </summary>
        public override void Close() => _inner.Close();
    }
}
