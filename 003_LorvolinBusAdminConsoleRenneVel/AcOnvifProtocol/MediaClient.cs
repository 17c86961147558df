/*
 * Sends ONVIF media-service requests in the trt namespace through OnvifClientBase and reads the
 * replies by local name. Configuration and setup objects go out through their ToXml under a trt
 * element name. Replies come back through each schema type's Parse on the named child element.
 * Faults raised in Invoke reach the caller unchanged.
 */
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF;

namespace Lorvolin.Bus.AdminConsole.AcOnvifProtocol.MediaService
{
    /// <summary>
    /// ONVIF media service client (trt): profiles, video encoder configuration and stream URI.
    /// </summary>
    public class MediaClient : OnvifClientBase
    {
        public static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";

        public MediaClient(ONVIFBinding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        protected override XNamespace ServiceNamespace => Trt;

        public Profile[] GetProfiles()
        {
            XElement reply = Invoke(Request("GetProfiles"));
            // A device with no profiles gives an empty array, because Children returns an empty
            // array rather than null.
            return Children(reply, "Profiles").Select(Profile.Parse).ToArray();
        }

        public VideoEncoderConfigurationOptions GetVideoEncoderConfigurationOptions(string ConfigurationToken, string ProfileToken)
        {
            XElement request = Request("GetVideoEncoderConfigurationOptions");
            // Each token element is added only when its token is not null. Passing null for both
            // asks for the options without naming a configuration or a profile.
            if (ConfigurationToken != null) request.Add(new XElement(Trt + "ConfigurationToken", ConfigurationToken));
            if (ProfileToken != null) request.Add(new XElement(Trt + "ProfileToken", ProfileToken));
            return VideoEncoderConfigurationOptions.Parse(Child(Invoke(request), "Options"));
        }

        public VideoEncoderConfiguration GetVideoEncoderConfiguration(string ConfigurationToken)
        {
            XElement reply = Invoke(Request("GetVideoEncoderConfiguration", new XElement(Trt + "ConfigurationToken", ConfigurationToken)));
            return VideoEncoderConfiguration.Parse(Child(reply, "Configuration"));
        }

        public void SetVideoEncoderConfiguration(VideoEncoderConfiguration Configuration, bool ForcePersistence)
        {
            // ForcePersistence is written as the literal text true or false. The reply element is
            // not read, so the method simply returns once Invoke succeeds.
            Invoke(Request("SetVideoEncoderConfiguration",
                Configuration.ToXml(Trt + "Configuration"),
                new XElement(Trt + "ForcePersistence", ForcePersistence ? "true" : "false")));
        }

        public MediaUri GetStreamUri(StreamSetup StreamSetup, string ProfileToken)
        {
            XElement reply = Invoke(Request("GetStreamUri",
                StreamSetup.ToXml(Trt + "StreamSetup"),
                new XElement(Trt + "ProfileToken", ProfileToken)));
            return MediaUri.Parse(Child(reply, "MediaUri"));
        }
    }
}
