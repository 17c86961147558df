/*
 * Wraps the ONVIF PTZ operations as methods. Each one builds a request with Request from the base
 * class, passing the operation name and its tptz argument elements, and sends it with Invoke.
 * Query methods turn the reply into schema objects with the Parse methods of ONVIF_Schema. Move
 * methods serialize PTZVector and PTZSpeed with ToXml under tptz element names, while their
 * children stay in the tt namespace. Optional arguments are passed as null, and XElement then
 * leaves them out of the request.
 */
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF;

namespace Lorvolin.Bus.AdminConsole.AcOnvifProtocol.PTZ
{
    /// <summary>
    /// ONVIF PTZ service client (tptz): configurations, node, status, moves, stop and home.
    /// </summary>
    public class PTZClient : OnvifClientBase
    {
        public static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";

        public PTZClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Overrides the base class's service namespace with Tptz.
        /// </summary>
        protected override XNamespace ServiceNamespace => Tptz;

        private XElement Token(string profileToken)
        {
            // The profile token is the first argument of each profile-based request.
            return new XElement(Tptz + "ProfileToken", profileToken);
        }

        public PTZConfiguration[] GetConfigurations()
        {
            XElement reply = Invoke(Request("GetConfigurations"));
            // Each PTZConfiguration child of the reply becomes one array entry, in reply order.
            return Children(reply, "PTZConfiguration").Select(PTZConfiguration.Parse).ToArray();
        }

        public PTZNode GetNode(string NodeToken)
        {
            XElement reply = Invoke(Request("GetNode", new XElement(Tptz + "NodeToken", NodeToken)));
            return PTZNode.Parse(Child(reply, "PTZNode"));
        }

        public PTZStatus GetStatus(string ProfileToken)
        {
            XElement reply = Invoke(Request("GetStatus", Token(ProfileToken)));
            return PTZStatus.Parse(Child(reply, "PTZStatus"));
        }

        public void RelativeMove(string ProfileToken, PTZVector Translation, PTZSpeed Speed)
        {
            // Translation is required, since calling ToXml on null throws NullReferenceException;
            // Speed may be null and is then left out.
            Invoke(Request("RelativeMove", Token(ProfileToken), Translation.ToXml(Tptz + "Translation"), Speed?.ToXml(Tptz + "Speed")));
        }

        public void AbsoluteMove(string ProfileToken, PTZVector Position, PTZSpeed Speed)
        {
            Invoke(Request("AbsoluteMove", Token(ProfileToken), Position.ToXml(Tptz + "Position"), Speed?.ToXml(Tptz + "Speed")));
        }

        /// <summary>Timeout is an xs:duration (e.g. "PT5S"); null lets the move run until Stop.</summary>
        public void ContinuousMove(string ProfileToken, PTZSpeed Velocity, string Timeout)
        {
            // Velocity is required; a null Timeout leaves the Timeout element out.
            Invoke(Request("ContinuousMove", Token(ProfileToken), Velocity.ToXml(Tptz + "Velocity"),
                Timeout == null ? null : new XElement(Tptz + "Timeout", Timeout)));
        }

        /// <summary>
        /// PanTilt and Zoom are sent only when their *Specified flag is set; a Stop with neither
        /// stops every movement.
        /// </summary>
        public void Stop(string ProfileToken, bool PanTilt, bool PanTiltSpecified, bool Zoom, bool ZoomSpecified)
        {
            // With PanTilt true, PanTiltSpecified true and ZoomSpecified false, only a PanTilt
            // element with "true" is sent, so only pan/tilt is stopped.
            Invoke(Request("Stop", Token(ProfileToken),
                PanTiltSpecified ? new XElement(Tptz + "PanTilt", PanTilt ? "true" : "false") : null,
                ZoomSpecified ? new XElement(Tptz + "Zoom", Zoom ? "true" : "false") : null));
        }

        public void SetHomePosition(string ProfileToken)
        {
            Invoke(Request("SetHomePosition", Token(ProfileToken)));
        }

        public void GotoHomePosition(string ProfileToken, PTZSpeed Speed)
        {
            // Speed may be null; the request then carries only the profile token.
            Invoke(Request("GotoHomePosition", Token(ProfileToken), Speed?.ToXml(Tptz + "Speed")));
        }
    }
}
