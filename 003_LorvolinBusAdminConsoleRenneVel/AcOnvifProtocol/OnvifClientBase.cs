/*
 * Builds, sends and unpacks SOAP 1.2 calls for the ONVIF clients. A derived client supplies its
 * WSDL namespace, and Request names the operation element in it. Invoke wraps that element in an
 * envelope, adds a WS-Security header when the binding asks for digest, posts it with
 * HttpWebRequest and returns the first element of the reply body. The static helpers then read
 * values from that element by local name, so the prefixes the device chooses do not matter.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using CustomChannel.WS_Security;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF;

namespace Lorvolin.Bus.AdminConsole.AcOnvifProtocol
{
    /// <summary>
    /// Common part of the ONVIF clients: posts a SOAP 1.2 envelope to the endpoint and returns the
    /// first element of the reply body. A SOAP fault becomes a FaultException.
    /// </summary>
    public abstract class OnvifClientBase
    {
        public static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        public static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";

        protected OnvifClientBase(ONVIFBinding binding, EndpointAddress remoteAddress)
        {
            Binding = binding;
            Endpoint = remoteAddress;
        }

        public ONVIFBinding Binding { get; }

        public EndpointAddress Endpoint { get; }

        /// <summary>The service's WSDL namespace (tds, trt, tptz).</summary>
        protected abstract XNamespace ServiceNamespace { get; }

        protected XElement Request(string operation, params object[] content)
        {
            return new XElement(ServiceNamespace + operation, content);
        }

        /// <summary>
        /// Sends the request element and returns the reply element of the body.
        /// </summary>
        protected XElement Invoke(XElement request)
        {
            var header = new XElement(Soap + "Header");
            // The security header is added only when every condition holds: Digest is set in the
            // mode flags, the token type is UsernameToken, and a token is present. Otherwise the
            // Header element is sent empty.
            if (Binding != null
                && (Binding.SecurityMode & ONVIF_SecurityMode.Digest) != 0
                && Binding.WSSecurityInfomation != null
                && Binding.WSSecurityInfomation.TokenType == WSSecurityTokenType.UsernameToken
                && Binding.WSSecurityInfomation.UsernameToken != null)
            {
                XElement security = Binding.WSSecurityInfomation.UsernameToken.CreateSecurityHeader();
                if (security != null)
                {
                    header.Add(security);
                }
            }
            var envelope = new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "tt", Tt.NamespaceName),
                header,
                new XElement(Soap + "Body", request)));

            string action = request.Name.NamespaceName + "/" + request.Name.LocalName;
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));

            var web = (HttpWebRequest)WebRequest.Create(Endpoint.Uri);
            web.Method = "POST";
            web.ContentType = "application/soap+xml; charset=utf-8; action=\"" + action + "\"";
            // The binding's Timeout is in milliseconds; without a binding the same 10000 default
            // applies.
            web.Timeout = Binding != null ? Binding.Timeout : 10000;
            web.ContentLength = bytes.Length;
            using (Stream s = web.GetRequestStream())
            {
                s.Write(bytes, 0, bytes.Length);
            }

            string reply;
            try
            {
                using (var response = (HttpWebResponse)web.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    reply = reader.ReadToEnd();
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                // SOAP faults come with HTTP 400/500; their body says why.
                using (var reader = new StreamReader(e.Response.GetResponseStream(), Encoding.UTF8))
                {
                    reply = reader.ReadToEnd();
                }
                e.Response.Close();
                // An error response whose body holds no SOAP envelope is rethrown as the original
                // WebException. One that does hold an envelope is parsed below, so that its fault
                // text can be raised instead.
                if (string.IsNullOrEmpty(reply) || !reply.Contains("Envelope"))
                {
                    throw;
                }
            }

            // XDocument.Parse throws when the reply is not well-formed XML.
            XElement body = XDocument.Parse(reply).Root.Element(Soap + "Body");
            if (body == null)
            {
                throw new ProtocolException("No SOAP body in the reply of " + request.Name.LocalName);
            }
            XElement first = body.Elements().FirstOrDefault();
            if (first != null && first.Name == Soap + "Fault")
            {
                // The fault's message is the first Text element found anywhere inside the fault.
                // When there is none, the message is "SOAP fault".
                string reason = first.Descendants(Soap + "Text").Select(t => t.Value).FirstOrDefault() ?? "SOAP fault";
                throw new FaultException(reason);
            }
            // A body with no elements returns null, which the Child and Children helpers accept
            // and treat as empty.
            return first;
        }

        // Reading helpers: ONVIF replies are read by local name, whatever prefix the device uses.
        internal static XElement Child(XElement e, string localName)
        {
            return e?.Elements().FirstOrDefault(x => x.Name.LocalName == localName);
        }

        internal static XElement[] Children(XElement e, string localName)
        {
            return e == null ? new XElement[0] : e.Elements().Where(x => x.Name.LocalName == localName).ToArray();
        }

        internal static string Text(XElement e, string localName)
        {
            return Child(e, localName)?.Value;
        }

        internal static string Attr(XElement e, string name)
        {
            return e?.Attribute(name)?.Value;
        }

        internal static int Int(XElement e, string localName)
        {
            string s = Text(e, localName);
            // A missing element reads as 0, but text that is not an invariant-culture integer
            // throws FormatException.
            return s == null ? 0 : int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static float Float(string s)
        {
            return s == null ? 0f : float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static bool Bool(XElement e, string localName)
        {
            // Only "true", in any letter case, gives true. "1", a missing element or any other
            // text gives false.
            return string.Equals(Text(e, localName), "true", StringComparison.OrdinalIgnoreCase);
        }

        internal static string F(float v)
        {
            // The round-trip "R" format with the invariant culture writes a dot as the decimal
            // separator and enough digits for Float to read the same value back. For example, 0.5f
            // is written as "0.5".
            return v.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
