// Stand-in: the plumbing shared by the two replacement tracker SOAP services (rpc/encoded SOAP 1.1
// over an HttpListener on loopback). It reads the operation and its arguments from the request
// envelope, hands them to the service and writes the answer, or a SOAP fault, back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace TrackerSoapServices
{
    /// <summary>
    /// An error the service answers with a SOAP fault.
    /// </summary>
    public class SoapFaultException : Exception
    {
        public SoapFaultException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A complex value of the service's type namespace, written with its fields in order.
    /// </summary>
    public class SoapStruct
    {
        public SoapStruct(string typeName, params object[] namesAndValues)
        {
            TypeName = typeName;
            Fields = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                Fields.Add(new KeyValuePair<string, object>((string)namesAndValues[i], namesAndValues[i + 1]));
            }
        }

        public string TypeName { get; private set; }

        public List<KeyValuePair<string, object>> Fields { get; private set; }
    }

    /// <summary>
    /// An encoded array; ItemType is a type of the service's namespace or an "xsd:" type.
    /// </summary>
    public class SoapArray
    {
        public SoapArray(string itemType, IEnumerable<object> items)
        {
            ItemType = itemType;
            Items = new List<object>(items);
        }

        public string ItemType { get; private set; }

        public List<object> Items { get; private set; }
    }

    public abstract class SoapService : IDisposable
    {
        private const string SoapEnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string SoapEncodingNs = "http://schemas.xmlsoap.org/soap/encoding/";
        private const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        private const string XsdNs = "http://www.w3.org/2001/XMLSchema";

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        /// <summary>
        /// http://127.0.0.1:PORT/ once started.
        /// </summary>
        public string BaseUrl { get; private set; }

        protected abstract string ResponseNamespace { get; }

        protected abstract string TypesNamespace { get; }

        protected abstract string ReturnElementName(string operation);

        /// <summary>
        /// Runs one operation; arguments are the texts of the request's parameter elements in order
        /// (null for a nil one).
        /// </summary>
        protected abstract object Invoke(string operation, IList<string> args);

        /// <summary>
        /// Answers a request that is not a SOAP call. The default answers 404.
        /// </summary>
        protected virtual void HandleGet(HttpListenerContext context)
        {
            // Every non-POST request lands here, so a GET for the service address with ?wsdl also
            // gets 404. The trackers' SOAP endpoints answer such a request with their WSDL.
            context.Response.StatusCode = 404;
            context.Response.Close();
        }

        /// <summary>
        /// Starts listening on the given loopback port, or on a free one when port is 0.
        /// </summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _thread = new Thread(listen) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }
            _listener.Close();
        }

        private void listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => handle(context));
            }
        }

        private void handle(HttpListenerContext context)
        {
            try
            {
                if (context.Request.HttpMethod != "POST")
                {
                    HandleGet(context);
                    return;
                }
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", SoapEnvelopeNs);
                XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*[1]", ns);
                List<string> args = new List<string>();
                // Each parameter is taken by position and as its plain text. A struct or array
                // argument arrives as its children's joined text, and an href reference to a
                // multiRef element is not followed, unlike a SOAP 1.1 encoding decoder.
                foreach (XmlNode node in call.ChildNodes)
                {
                    XmlElement arg = node as XmlElement;
                    if (arg != null)
                    {
                        args.Add(arg.GetAttribute("nil", XsiNs) == "true" ? null : arg.InnerText);
                    }
                }
                object result;
                int status = 200;
                try
                {
                    result = Invoke(call.LocalName, args);
                }
                catch (SoapFaultException fault)
                {
                    result = fault;
                    status = 500;
                }
                write(context.Response, status, call.LocalName, result);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
                context.Response.Close();
            }
        }

        private void write(HttpListenerResponse response, int status, string operation, object result)
        {
            MemoryStream buffer = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapEnvelopeNs);
                writer.WriteAttributeString("xmlns", "soapenc", null, SoapEncodingNs);
                writer.WriteAttributeString("xmlns", "xsi", null, XsiNs);
                writer.WriteAttributeString("xmlns", "xsd", null, XsdNs);
                writer.WriteAttributeString("xmlns", "tns", null, TypesNamespace);
                writer.WriteStartElement("soap", "Body", SoapEnvelopeNs);
                SoapFaultException fault = result as SoapFaultException;
                if (fault != null)
                {
                    writer.WriteStartElement("soap", "Fault", SoapEnvelopeNs);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", fault.Message);
                    writer.WriteElementString("detail", "");
                    writer.WriteEndElement();
                }
                else
                {
                    writer.WriteStartElement("rsp", operation + "Response", ResponseNamespace);
                    writer.WriteAttributeString("soap", "encodingStyle", SoapEnvelopeNs, SoapEncodingNs);
                    if (!(result is VoidResult))
                    {
                        writeValue(writer, ReturnElementName(operation), result);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = buffer.Length;
            response.OutputStream.Write(buffer.ToArray(), 0, (int)buffer.Length);
            response.Close();
        }

        private static void writeValue(XmlWriter writer, string name, object value)
        {
            writer.WriteStartElement(name);
            SoapStruct complex = value as SoapStruct;
            SoapArray array = value as SoapArray;
            if (value == null)
            {
                writer.WriteAttributeString("xsi", "nil", XsiNs, "true");
            }
            else if (complex != null)
            {
                writer.WriteAttributeString("xsi", "type", XsiNs, "tns:" + complex.TypeName);
                foreach (KeyValuePair<string, object> field in complex.Fields)
                {
                    writeValue(writer, field.Key, field.Value);
                }
            }
            else if (array != null)
            {
                string itemType = array.ItemType.Contains(":") ? array.ItemType : "tns:" + array.ItemType;
                writer.WriteAttributeString("xsi", "type", XsiNs, "soapenc:Array");
                writer.WriteAttributeString("soapenc", "arrayType", SoapEncodingNs, itemType + "[" + array.Items.Count.ToString(CultureInfo.InvariantCulture) + "]");
                foreach (object item in array.Items)
                {
                    writeValue(writer, "item", item);
                }
            }
            else if (value is byte[])
            {
                writer.WriteAttributeString("xsi", "type", XsiNs, "xsd:base64Binary");
                writer.WriteString(Convert.ToBase64String((byte[])value));
            }
            else if (value is bool)
            {
                writer.WriteAttributeString("xsi", "type", XsiNs, "xsd:boolean");
                writer.WriteString((bool)value ? "true" : "false");
            }
            else if (value is long)
            {
                writer.WriteAttributeString("xsi", "type", XsiNs, "xsd:long");
                writer.WriteString(((long)value).ToString(CultureInfo.InvariantCulture));
            }
            else if (value is DateTime)
            {
                writer.WriteAttributeString("xsi", "type", XsiNs, "xsd:dateTime");
                writer.WriteString(XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Utc));
            }
            else
            {
                // Any other value, int included, goes out as xsd:string. So the Mantis ids, held
                // as strings in this data, are typed xsd:string where MantisBT types them
                // xsd:integer.
                writer.WriteAttributeString("xsi", "type", XsiNs, "xsd:string");
                writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// What an operation without a return value answers.
        /// </summary>
        protected sealed class VoidResult
        {
            public static readonly VoidResult Value = new VoidResult();
        }
    }
}
