/*
 * Maps ONVIF tt elements to plain objects and back for the PTZ, media and device clients. Each
 * static Parse takes the element a client picked from a reply and builds the object, calling the
 * child types' Parse for nested parts. Most of them return null when handed a null element, so an
 * absent optional child becomes a null property. Each ToXml rebuilds an element under a name the
 * caller chooses, with children in the Tt namespace. VideoEncoderConfiguration keeps a copy of the
 * element it was read from, so a read, edit and send round trip keeps the children it does not
 * model.
 */
using System.Linq;
using System.Xml.Linq;
using static Lorvolin.Bus.AdminConsole.AcOnvifProtocol.OnvifClientBase;

namespace Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema
{
    // ONVIF schema types (namespace tt) the configuration tool reads and sends. Each one is read
    // from its reply element by Parse and, where it is sent, written by ToXml.

    public class Vector2D
    {
        public float x { get; set; }
        public float y { get; set; }
        public string space { get; set; }

        /// <summary>
        /// x and y are read as attributes of the element, the same form ToXml writes, so a vector
        /// read here and sent back keeps its shape.
        /// </summary>
        internal static Vector2D Parse(XElement e)
        {
            if (e == null) return null;
            return new Vector2D { x = Float(Attr(e, "x")), y = Float(Attr(e, "y")), space = Attr(e, "space") };
        }

        /// <summary>
        /// The caller names the element, so one vector type can serve as PanTilt or any other
        /// two-axis child; the space attribute is written only when it is set.
        /// </summary>
        internal XElement ToXml(XName name)
        {
            var e = new XElement(name, new XAttribute("x", F(x)), new XAttribute("y", F(y)));
            if (space != null) e.Add(new XAttribute("space", space));
            return e;
        }
    }

    public class Vector1D
    {
        public float x { get; set; }
        public string space { get; set; }

        /// <summary>
        /// Same reading as Vector2D, with one axis.
        /// </summary>
        internal static Vector1D Parse(XElement e)
        {
            if (e == null) return null;
            return new Vector1D { x = Float(Attr(e, "x")), space = Attr(e, "space") };
        }

        /// <summary>
        /// Writes x as an attribute, plus space only when it is set.
        /// </summary>
        internal XElement ToXml(XName name)
        {
            var e = new XElement(name, new XAttribute("x", F(x)));
            if (space != null) e.Add(new XAttribute("space", space));
            return e;
        }
    }

    /// <summary>A position or translation: pan/tilt and zoom, each optional.</summary>
    public class PTZVector
    {
        public Vector2D PanTilt { get; set; }
        public Vector1D Zoom { get; set; }

        /// <summary>
        /// Each part is optional: if Child yields null for PanTilt or Zoom, the matching Parse
        /// returns null and that part stays null.
        /// </summary>
        internal static PTZVector Parse(XElement e)
        {
            if (e == null) return null;
            return new PTZVector { PanTilt = Vector2D.Parse(Child(e, "PanTilt")), Zoom = Vector1D.Parse(Child(e, "Zoom")) };
        }

        internal XElement ToXml(XName name)
        {
            // XElement skips null content, so a null PanTilt or Zoom is simply left out; a vector
            // with both null gives an empty element.
            return new XElement(name, PanTilt?.ToXml(Tt + "PanTilt"), Zoom?.ToXml(Tt + "Zoom"));
        }
    }

    /// <summary>A speed or velocity: pan/tilt and zoom, each optional.</summary>
    public class PTZSpeed
    {
        public Vector2D PanTilt { get; set; }
        public Vector1D Zoom { get; set; }

        /// <summary>
        /// PTZSpeed is only sent, never read, so it has ToXml but no Parse; the element has the
        /// same form as PTZVector's.
        /// </summary>
        internal XElement ToXml(XName name)
        {
            return new XElement(name, PanTilt?.ToXml(Tt + "PanTilt"), Zoom?.ToXml(Tt + "Zoom"));
        }
    }

    /// <summary>
    /// UNKNOWN is what ParseMove gives for any text other than exactly IDLE or MOVING.
    /// </summary>
    public enum MoveStatus
    {
        IDLE,
        MOVING,
        UNKNOWN,
    }

    public class PTZMoveStatus
    {
        public MoveStatus PanTilt { get; set; }
        public MoveStatus Zoom { get; set; }
    }

    public class PTZStatus
    {
        public PTZVector Position { get; set; }
        public PTZMoveStatus MoveStatus { get; set; }
        public string Error { get; set; }
        /// <summary>
        /// Stays default(DateTime) when the reply has no UtcTime that TryParse accepts.
        /// </summary>
        public System.DateTime UtcTime { get; set; }

        internal static PTZStatus Parse(XElement e)
        {
            if (e == null) return null;
            var status = new PTZStatus { Position = PTZVector.Parse(Child(e, "Position")), Error = Text(e, "Error") };
            XElement move = Child(e, "MoveStatus");
            // MoveStatus stays null when the reply has no MoveStatus element, so callers must
            // check it before reading PanTilt or Zoom.
            if (move != null)
            {
                status.MoveStatus = new PTZMoveStatus { PanTilt = ParseMove(Text(move, "PanTilt")), Zoom = ParseMove(Text(move, "Zoom")) };
            }
            // AssumeUniversal treats a time without a zone as UTC, and AdjustToUniversal converts
            // a time with an offset to UTC: a value ending in +02:00 comes out two hours earlier
            // with Kind Utc. On failure UtcTime is left unchanged.
            if (System.DateTime.TryParse(Text(e, "UtcTime"), System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out System.DateTime t))
            {
                status.UtcTime = t;
            }
            return status;
        }

        private static MoveStatus ParseMove(string s)
        {
            // The comparison is exact and case-sensitive, so "moving", an empty string or null all
            // map to UNKNOWN.
            return s == "MOVING" ? ONVIF_Schema.MoveStatus.MOVING : s == "IDLE" ? ONVIF_Schema.MoveStatus.IDLE : ONVIF_Schema.MoveStatus.UNKNOWN;
        }
    }

    public class FloatRange
    {
        public float Min { get; set; }
        public float Max { get; set; }

        /// <summary>
        /// Min and Max come from child element text, unlike the attribute-based vectors.
        /// </summary>
        internal static FloatRange Parse(XElement e)
        {
            if (e == null) return null;
            return new FloatRange { Min = Float(Text(e, "Min")), Max = Float(Text(e, "Max")) };
        }
    }

    public class Space2DDescription
    {
        public string URI { get; set; }
        public FloatRange XRange { get; set; }
        public FloatRange YRange { get; set; }

        /// <summary>
        /// In this file it is called only through Spaces2D, on elements that Children found, so e
        /// is not null there.
        /// </summary>
        internal static Space2DDescription Parse(XElement e)
        {
            return new Space2DDescription { URI = Text(e, "URI"), XRange = FloatRange.Parse(Child(e, "XRange")), YRange = FloatRange.Parse(Child(e, "YRange")) };
        }
    }

    public class Space1DDescription
    {
        public string URI { get; set; }
        public FloatRange XRange { get; set; }

        /// <summary>
        /// Called through Spaces1D the same way; the space has only an X range.
        /// </summary>
        internal static Space1DDescription Parse(XElement e)
        {
            return new Space1DDescription { URI = Text(e, "URI"), XRange = FloatRange.Parse(Child(e, "XRange")) };
        }
    }

    /// <summary>
    /// The coordinate spaces a node supports. A space the node lacks stays null.
    /// </summary>
    public class PTZSpaces
    {
        public Space2DDescription[] AbsolutePanTiltPositionSpace { get; set; }
        public Space1DDescription[] AbsoluteZoomPositionSpace { get; set; }
        public Space2DDescription[] RelativePanTiltTranslationSpace { get; set; }
        public Space1DDescription[] RelativeZoomTranslationSpace { get; set; }
        public Space2DDescription[] ContinuousPanTiltVelocitySpace { get; set; }
        public Space1DDescription[] ContinuousZoomVelocitySpace { get; set; }
        public Space1DDescription[] PanTiltSpeedSpace { get; set; }
        public Space1DDescription[] ZoomSpeedSpace { get; set; }

        /// <summary>
        /// Each space kind may occur several times in the reply. PanTiltSpeedSpace describes a
        /// single speed value, so it goes through Spaces1D like the zoom spaces.
        /// </summary>
        internal static PTZSpaces Parse(XElement e)
        {
            if (e == null) return null;
            return new PTZSpaces
            {
                AbsolutePanTiltPositionSpace = Spaces2D(e, "AbsolutePanTiltPositionSpace"),
                AbsoluteZoomPositionSpace = Spaces1D(e, "AbsoluteZoomPositionSpace"),
                RelativePanTiltTranslationSpace = Spaces2D(e, "RelativePanTiltTranslationSpace"),
                RelativeZoomTranslationSpace = Spaces1D(e, "RelativeZoomTranslationSpace"),
                ContinuousPanTiltVelocitySpace = Spaces2D(e, "ContinuousPanTiltVelocitySpace"),
                ContinuousZoomVelocitySpace = Spaces1D(e, "ContinuousZoomVelocitySpace"),
                PanTiltSpeedSpace = Spaces1D(e, "PanTiltSpeedSpace"),
                ZoomSpeedSpace = Spaces1D(e, "ZoomSpeedSpace"),
            };
        }

        private static Space2DDescription[] Spaces2D(XElement e, string name)
        {
            var list = Children(e, name);
            // An empty match gives null rather than a zero-length array, so callers test for null;
            // two matching children give a two-entry array in document order.
            return list.Length == 0 ? null : list.Select(Space2DDescription.Parse).ToArray();
        }

        private static Space1DDescription[] Spaces1D(XElement e, string name)
        {
            var list = Children(e, name);
            return list.Length == 0 ? null : list.Select(Space1DDescription.Parse).ToArray();
        }
    }

    public class PTZNode
    {
        public string token { get; set; }
        public string Name { get; set; }
        public PTZSpaces SupportedPTZSpaces { get; set; }
        public int MaximumNumberOfPresets { get; set; }
        public bool HomeSupported { get; set; }

        /// <summary>
        /// The token comes from an attribute and the rest from child elements.
        /// </summary>
        internal static PTZNode Parse(XElement e)
        {
            if (e == null) return null;
            return new PTZNode
            {
                token = Attr(e, "token"),
                Name = Text(e, "Name"),
                SupportedPTZSpaces = PTZSpaces.Parse(Child(e, "SupportedPTZSpaces")),
                MaximumNumberOfPresets = Int(e, "MaximumNumberOfPresets"),
                HomeSupported = Bool(e, "HomeSupported"),
            };
        }
    }

    public class PTZConfiguration
    {
        public string token { get; set; }
        public string Name { get; set; }
        public int UseCount { get; set; }
        public string NodeToken { get; set; }
        public string DefaultAbsolutePantTiltPositionSpace { get; set; }
        public string DefaultAbsoluteZoomPositionSpace { get; set; }
        public string DefaultContinuousPanTiltVelocitySpace { get; set; }
        public string DefaultContinuousZoomVelocitySpace { get; set; }
        /// <summary>
        /// Kept as the raw text of the element, not converted to a TimeSpan.
        /// </summary>
        public string DefaultPTZTimeout { get; set; }

        internal static PTZConfiguration Parse(XElement e)
        {
            if (e == null) return null;
            return new PTZConfiguration
            {
                token = Attr(e, "token"),
                Name = Text(e, "Name"),
                UseCount = Int(e, "UseCount"),
                NodeToken = Text(e, "NodeToken"),
                DefaultAbsolutePantTiltPositionSpace = Text(e, "DefaultAbsolutePantTiltPositionSpace"),
                DefaultAbsoluteZoomPositionSpace = Text(e, "DefaultAbsoluteZoomPositionSpace"),
                DefaultContinuousPanTiltVelocitySpace = Text(e, "DefaultContinuousPanTiltVelocitySpace"),
                DefaultContinuousZoomVelocitySpace = Text(e, "DefaultContinuousZoomVelocitySpace"),
                DefaultPTZTimeout = Text(e, "DefaultPTZTimeout"),
            };
        }
    }

    public class VideoResolution
    {
        public int Width { get; set; }
        public int Height { get; set; }

        internal static VideoResolution Parse(XElement e)
        {
            if (e == null) return null;
            return new VideoResolution { Width = Int(e, "Width"), Height = Int(e, "Height") };
        }
    }

    /// <summary>
    /// A video encoder configuration. The element it was read from is kept, so that
    /// SetVideoEncoderConfiguration sends back every part the tool does not model (rate control,
    /// multicast, session time-out) as the device gave it.
    /// </summary>
    public class VideoEncoderConfiguration
    {
        public string token { get; set; }
        public string Name { get; set; }
        public int UseCount { get; set; }
        public string Encoding { get; set; }
        public VideoResolution Resolution { get; set; }
        public float Quality { get; set; }

        internal XElement Source { get; set; }

        /// <summary>
        /// new XElement(e) makes a deep copy, so later changes to the reply tree do not reach
        /// Source.
        /// </summary>
        internal static VideoEncoderConfiguration Parse(XElement e)
        {
            if (e == null) return null;
            return new VideoEncoderConfiguration
            {
                token = Attr(e, "token"),
                Name = Text(e, "Name"),
                UseCount = Int(e, "UseCount"),
                Encoding = Text(e, "Encoding"),
                Resolution = VideoResolution.Parse(Child(e, "Resolution")),
                Quality = Float(Text(e, "Quality")),
                Source = new XElement(e),
            };
        }

        internal XElement ToXml(XName name)
        {
            // The modelled children are written first, in the order the tt schema lists them. A
            // null token or Name becomes an empty string, and a null Encoding is sent as JPEG.
            var e = new XElement(name, new XAttribute("token", token ?? ""),
                new XElement(Tt + "Name", Name ?? ""),
                new XElement(Tt + "UseCount", UseCount),
                new XElement(Tt + "Encoding", Encoding ?? "JPEG"));
            if (Resolution != null)
            {
                e.Add(new XElement(Tt + "Resolution", new XElement(Tt + "Width", Resolution.Width), new XElement(Tt + "Height", Resolution.Height)));
            }
            // Quality is always written, so an unset value goes out as 0.
            e.Add(new XElement(Tt + "Quality", F(Quality)));
            if (Source != null)
            {
                // Filtering is by local name only. Any child with one of these names is taken from
                // the properties, not from Source, so an edited Resolution or Quality takes effect
                // and the device's old values are not sent twice.
                string[] modelled = { "Name", "UseCount", "Encoding", "Resolution", "Quality" };
                // The remaining children are added after Quality in their source order, which
                // keeps the schema order of the trailing parts.
                foreach (XElement rest in Source.Elements().Where(x => !modelled.Contains(x.Name.LocalName)))
                {
                    // Each call adds fresh copies and leaves Source unchanged, so the same
                    // configuration can be turned into XML more than once.
                    e.Add(new XElement(rest));
                }
            }
            return e;
        }
    }

    public class IntRange
    {
        public int Min { get; set; }
        public int Max { get; set; }

        internal static IntRange Parse(XElement e)
        {
            if (e == null) return null;
            return new IntRange { Min = Int(e, "Min"), Max = Int(e, "Max") };
        }
    }

    public class JpegOptions
    {
        public VideoResolution[] ResolutionsAvailable { get; set; }
        public IntRange FrameRateRange { get; set; }
    }

    public class VideoEncoderConfigurationOptions
    {
        public IntRange QualityRange { get; set; }
        public JpegOptions JPEG { get; set; }

        /// <summary>
        /// Only the JPEG options are read. JPEG stays null when the reply has none.
        /// </summary>
        internal static VideoEncoderConfigurationOptions Parse(XElement e)
        {
            if (e == null) return null;
            var options = new VideoEncoderConfigurationOptions { QualityRange = IntRange.Parse(Child(e, "QualityRange")) };
            XElement jpeg = Child(e, "JPEG");
            if (jpeg != null)
            {
                options.JPEG = new JpegOptions
                {
                    ResolutionsAvailable = Children(jpeg, "ResolutionsAvailable").Select(VideoResolution.Parse).ToArray(),
                    FrameRateRange = IntRange.Parse(Child(jpeg, "FrameRateRange")),
                };
            }
            return options;
        }
    }

    public class Profile
    {
        public string token { get; set; }
        public string Name { get; set; }
        public VideoEncoderConfiguration VideoEncoderConfiguration { get; set; }
        public PTZConfiguration PTZConfiguration { get; set; }

        /// <summary>
        /// Reads only the video encoder and PTZ configurations of a profile; each is null when the
        /// profile lacks it.
        /// </summary>
        internal static Profile Parse(XElement e)
        {
            return new Profile
            {
                token = Attr(e, "token"),
                Name = Text(e, "Name"),
                VideoEncoderConfiguration = VideoEncoderConfiguration.Parse(Child(e, "VideoEncoderConfiguration")),
                PTZConfiguration = PTZConfiguration.Parse(Child(e, "PTZConfiguration")),
            };
        }
    }

    public enum StreamType
    {
        RTPUnicast,
        RTPMulticast,
    }

    public enum TransportProtocol
    {
        UDP,
        TCP,
        RTSP,
        HTTP,
    }

    public class Transport
    {
        public TransportProtocol Protocol { get; set; }
        /// <summary>
        /// A transport can be nested inside another one as its tunnel.
        /// </summary>
        public Transport Tunnel { get; set; }

        internal XElement ToXml(XName name)
        {
            // Protocol.ToString() gives the member name, so TransportProtocol.RTSP is sent as
            // "RTSP". The Tunnel element is written only when Tunnel is set.
            return new XElement(name, new XElement(Tt + "Protocol", Protocol.ToString()), Tunnel?.ToXml(Tt + "Tunnel"));
        }
    }

    public class StreamSetup
    {
        public StreamType Stream { get; set; }
        public Transport Transport { get; set; }

        internal XElement ToXml(XName name)
        {
            // A null Transport is replaced by a new Transport, whose Protocol is UDP, the member
            // with value 0. Stream is sent by member name, such as "RTPUnicast".
            return new XElement(name, new XElement(Tt + "Stream", Stream.ToString()), (Transport ?? new Transport()).ToXml(Tt + "Transport"));
        }
    }

    public class MediaUri
    {
        public string Uri { get; set; }
        public bool InvalidAfterConnect { get; set; }
        public bool InvalidAfterReboot { get; set; }
        public string Timeout { get; set; }

        /// <summary>
        /// Timeout is kept as the element's text, not parsed.
        /// </summary>
        internal static MediaUri Parse(XElement e)
        {
            if (e == null) return null;
            return new MediaUri
            {
                Uri = Text(e, "Uri"),
                InvalidAfterConnect = Bool(e, "InvalidAfterConnect"),
                InvalidAfterReboot = Bool(e, "InvalidAfterReboot"),
                Timeout = Text(e, "Timeout"),
            };
        }
    }

    public class Date
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }

    public class Time
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
    }

    /// <summary>tt:DateTime (named apart from System.DateTime, which its users also import).</summary>
    public class OnvifDateTime
    {
        public Date Date { get; set; }
        public Time Time { get; set; }

        /// <summary>
        /// Date and Time are read independently; either one stays null when its child element is
        /// absent.
        /// </summary>
        internal static OnvifDateTime Parse(XElement e)
        {
            if (e == null) return null;
            XElement d = Child(e, "Date");
            XElement t = Child(e, "Time");
            return new OnvifDateTime
            {
                Date = d == null ? null : new Date { Year = Int(d, "Year"), Month = Int(d, "Month"), Day = Int(d, "Day") },
                Time = t == null ? null : new Time { Hour = Int(t, "Hour"), Minute = Int(t, "Minute"), Second = Int(t, "Second") },
            };
        }
    }

    public class SystemDateTime
    {
        public string DateTimeType { get; set; }
        public bool DaylightSavings { get; set; }
        public OnvifDateTime UTCDateTime { get; set; }
        public OnvifDateTime LocalDateTime { get; set; }

        /// <summary>
        /// DateTimeType is kept as the text the device sent.
        /// </summary>
        internal static SystemDateTime Parse(XElement e)
        {
            if (e == null) return null;
            return new SystemDateTime
            {
                DateTimeType = Text(e, "DateTimeType"),
                DaylightSavings = Bool(e, "DaylightSavings"),
                UTCDateTime = OnvifDateTime.Parse(Child(e, "UTCDateTime")),
                LocalDateTime = OnvifDateTime.Parse(Child(e, "LocalDateTime")),
            };
        }
    }

    public enum CapabilityCategory
    {
        All,
        Analytics,
        Device,
        Events,
        Imaging,
        Media,
        PTZ,
    }

    /// <summary>Service address given in one capability block.</summary>
    public class ServiceCapabilities
    {
        public string XAddr { get; set; }

        internal static ServiceCapabilities Parse(XElement e)
        {
            return e == null ? null : new ServiceCapabilities { XAddr = Text(e, "XAddr") };
        }
    }

    public class Capabilities
    {
        public ServiceCapabilities Device { get; set; }
        public ServiceCapabilities Media { get; set; }
        public ServiceCapabilities PTZ { get; set; }
        public ServiceCapabilities Imaging { get; set; }
        public ServiceCapabilities Events { get; set; }

        /// <summary>
        /// Reads only the Device, Media, PTZ, Imaging and Events blocks; each one the reply lacks
        /// stays null.
        /// </summary>
        internal static Capabilities Parse(XElement e)
        {
            if (e == null) return null;
            return new Capabilities
            {
                Device = ServiceCapabilities.Parse(Child(e, "Device")),
                Media = ServiceCapabilities.Parse(Child(e, "Media")),
                PTZ = ServiceCapabilities.Parse(Child(e, "PTZ")),
                Imaging = ServiceCapabilities.Parse(Child(e, "Imaging")),
                Events = ServiceCapabilities.Parse(Child(e, "Events")),
            };
        }
    }

    public class OnvifVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }

    /// <summary>One entry of GetServices: a service namespace and its address.</summary>
    public class Service
    {
        public string Namespace { get; set; }
        public string XAddr { get; set; }
        public OnvifVersion Version { get; set; }

        /// <summary>
        /// Version stays null when the entry has no Version element.
        /// </summary>
        internal static Service Parse(XElement e)
        {
            XElement v = Child(e, "Version");
            return new Service
            {
                Namespace = Text(e, "Namespace"),
                XAddr = Text(e, "XAddr"),
                Version = v == null ? null : new OnvifVersion { Major = Int(v, "Major"), Minor = Int(v, "Minor") },
            };
        }
    }
}
