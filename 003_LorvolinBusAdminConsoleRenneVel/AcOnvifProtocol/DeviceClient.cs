/*
 * Wraps three ONVIF device-service operations. Each one builds a request element in the tds
 * namespace with the base class's Request, posts it with Invoke, and turns the named child of the
 * reply into a schema object with that type's Parse. A SOAP fault or an HTTP failure raised in
 * Invoke passes straight up to the caller.
 */
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF;

namespace Lorvolin.Bus.AdminConsole.AcOnvifProtocol.DeviceService
{
    /// <summary>
    /// ONVIF device service client (tds): clock, services and capabilities.
    /// </summary>
    public class DeviceClient : OnvifClientBase
    {
        public static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";

        public DeviceClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        protected override XNamespace ServiceNamespace => Tds;

        public SystemDateTime GetSystemDateAndTime()
        {
            XElement reply = Invoke(Request("GetSystemDateAndTime"));
            return SystemDateTime.Parse(Child(reply, "SystemDateAndTime"));
        }

        public Service[] GetServices(bool IncludeCapability)
        {
            XElement reply = Invoke(Request("GetServices", new XElement(Tds + "IncludeCapability", IncludeCapability ? "true" : "false")));
            return Children(reply, "Service").Select(Service.Parse).ToArray();
        }

        public Capabilities GetCapabilities(CapabilityCategory[] Category)
        {
            XElement request = Request("GetCapabilities");
            // A null Category sends GetCapabilities with no Category element at all. Otherwise
            // each entry becomes its own Category element, with the enum value's name as its text.
            foreach (CapabilityCategory c in Category ?? new CapabilityCategory[0])
            {
                request.Add(new XElement(Tds + "Category", c.ToString()));
            }
            XElement reply = Invoke(request);
            return Capabilities.Parse(Child(reply, "Capabilities"));
        }
    }
}
