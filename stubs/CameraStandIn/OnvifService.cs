// STAND-IN, not product code: the ONVIF part of the camera stand-in (see CameraServer.cs). It answers
// the SOAP 1.2 operations 003's ONVIF client sends (View/EnlargeThumbnail: device clock, services,
// capabilities, media profiles, video encoder configuration, stream URI, PTZ configurations, node,
// status, relative / absolute / continuous moves, stop and home) from its own state. Calls other than
// GetSystemDateAndTime need a WS-Security UsernameToken digest of the stand-in's user and password.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace CameraStandIn
{
    public partial class CameraServer
    {
        private static readonly XNamespace S = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        private static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
        private static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";
        private static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";

        /// <summary>Media profile tokens (also their names) the stand-in offers, with their encoder settings.</summary>
        public static readonly string[] OnvifProfileTokens = { "GARSAVIK_MPROF_JPEG", "GARSAVIK_MPROF_H264" };

        private readonly object _ptzLock = new object();
        private double _pan, _tilt, _zoom;
        private double _homePan, _homeTilt, _homeZoom;
        private double _velPan, _velTilt, _velZoom;
        private DateTime _moveStart;
        private readonly Dictionary<string, int[]> _encoders = new Dictionary<string, int[]>
        {
            // token -> width, height, quality
            { "VEC_JPEG", new[] { 1920, 1080, 5 } },
            { "VEC_H264", new[] { 1920, 1080, 5 } },
        };

        /// <summary>Paths of the ONVIF services; they check WS-Security, not HTTP authentication.</summary>
        public static bool IsOnvifPath(string path)
        {
            return path.StartsWith("/onvif/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The current pan, tilt and zoom, as GetStatus reports them.</summary>
        public double[] PtzPosition
        {
            get
            {
                lock (_ptzLock)
                {
                    Settle(DateTime.UtcNow);
                    return new[] { _pan, _tilt, _zoom };
                }
            }
        }

        private void RegisterOnvif()
        {
            Handle("/onvif/device_service", Onvif);
            Handle("/onvif/media_service", Onvif);
            Handle("/onvif/ptz_service", Onvif);
        }

        private void Onvif(CgiRequest request, HttpListenerResponse response)
        {
            XElement envelope;
            try
            {
                envelope = XDocument.Parse(Encoding.UTF8.GetString(request.Body)).Root;
            }
            catch (Exception)
            {
                Fault(response, "env:Sender", "Not a SOAP envelope");
                return;
            }
            XElement call = envelope.Element(S + "Body")?.Elements().FirstOrDefault();
            if (call == null)
            {
                Fault(response, "env:Sender", "Empty body");
                return;
            }
            string op = call.Name.LocalName;
            if (op != "GetSystemDateAndTime" && !UsernameTokenValid(envelope.Element(S + "Header")))
            {
                Fault(response, "env:Sender", "Sender not Authorized");
                return;
            }
            string service = "http://" + Host + ":" + Port + "/onvif/";
            XElement reply;
            switch (call.Name.NamespaceName + "/" + op)
            {
                case "http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime":
                    var now = DateTime.UtcNow;
                    reply = new XElement(Tds + "GetSystemDateAndTimeResponse", new XElement(Tds + "SystemDateAndTime",
                        new XElement(Tt + "DateTimeType", "Manual"),
                        new XElement(Tt + "DaylightSavings", "false"),
                        new XElement(Tt + "UTCDateTime",
                            new XElement(Tt + "Time", new XElement(Tt + "Hour", now.Hour), new XElement(Tt + "Minute", now.Minute), new XElement(Tt + "Second", now.Second)),
                            new XElement(Tt + "Date", new XElement(Tt + "Year", now.Year), new XElement(Tt + "Month", now.Month), new XElement(Tt + "Day", now.Day)))));
                    break;
                case "http://www.onvif.org/ver10/device/wsdl/GetServices":
                    reply = new XElement(Tds + "GetServicesResponse",
                        OnvifService(Tds, service + "device_service"),
                        OnvifService(Trt, service + "media_service"),
                        OnvifService(Tptz, service + "ptz_service"));
                    break;
                case "http://www.onvif.org/ver10/device/wsdl/GetCapabilities":
                    reply = new XElement(Tds + "GetCapabilitiesResponse", new XElement(Tds + "Capabilities",
                        new XElement(Tt + "Device", new XElement(Tt + "XAddr", service + "device_service")),
                        new XElement(Tt + "Media", new XElement(Tt + "XAddr", service + "media_service")),
                        new XElement(Tt + "PTZ", new XElement(Tt + "XAddr", service + "ptz_service"))));
                    break;
                case "http://www.onvif.org/ver10/media/wsdl/GetProfiles":
                    reply = new XElement(Trt + "GetProfilesResponse", OnvifProfileTokens.Select(t =>
                        new XElement(Trt + "Profiles", new XAttribute("token", t), new XAttribute("fixed", "true"),
                            new XElement(Tt + "Name", t),
                            EncoderXml(Tt + "VideoEncoderConfiguration", EncoderOf(t)),
                            PtzConfigurationXml(Tt + "PTZConfiguration"))));
                    break;
                case "http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfiguration":
                    {
                        string token = Value(call, "ConfigurationToken");
                        if (!_encoders.ContainsKey(token ?? ""))
                        {
                            Fault(response, "env:Sender", "No such configuration");
                            return;
                        }
                        reply = new XElement(Trt + "GetVideoEncoderConfigurationResponse", EncoderXml(Trt + "Configuration", token));
                    }
                    break;
                case "http://www.onvif.org/ver10/media/wsdl/GetVideoEncoderConfigurationOptions":
                    reply = new XElement(Trt + "GetVideoEncoderConfigurationOptionsResponse", new XElement(Trt + "Options",
                        new XElement(Tt + "QualityRange", new XElement(Tt + "Min", 0), new XElement(Tt + "Max", 10)),
                        new XElement(Tt + "JPEG",
                            new[] { 1920, 1280, 640 }.Select(w => new XElement(Tt + "ResolutionsAvailable", new XElement(Tt + "Width", w), new XElement(Tt + "Height", w * 9 / 16))),
                            new XElement(Tt + "FrameRateRange", new XElement(Tt + "Min", 1), new XElement(Tt + "Max", 30)))));
                    break;
                case "http://www.onvif.org/ver10/media/wsdl/SetVideoEncoderConfiguration":
                    {
                        XElement conf = Child(call, "Configuration");
                        string token = conf?.Attribute("token")?.Value;
                        if (!_encoders.ContainsKey(token ?? ""))
                        {
                            Fault(response, "env:Sender", "No such configuration");
                            return;
                        }
                        XElement res = Child(conf, "Resolution");
                        lock (_encoders)
                        {
                            // Width, height and quality are stored as given, without being checked
                            // against the ranges and resolutions from
                            // GetVideoEncoderConfigurationOptions. An ONVIF device answers an
                            // unsupported configuration with a fault.
                            _encoders[token] = new[]
                            {
                                int.Parse(Value(res, "Width")), int.Parse(Value(res, "Height")),
                                (int)double.Parse(Value(conf, "Quality"), CultureInfo.InvariantCulture),
                            };
                        }
                        reply = new XElement(Trt + "SetVideoEncoderConfigurationResponse");
                    }
                    break;
                case "http://www.onvif.org/ver10/media/wsdl/GetStreamUri":
                    {
                        string token = Value(call, "ProfileToken");
                        if (!OnvifProfileTokens.Contains(token))
                        {
                            Fault(response, "env:Sender", "No such profile");
                            return;
                        }
                        string protocol = Value(Child(Child(call, "StreamSetup"), "Transport"), "Protocol");
                        reply = new XElement(Trt + "GetStreamUriResponse", new XElement(Trt + "MediaUri",
                            new XElement(Tt + "Uri", "rtsp://" + Host + "/onvif/stream/" + token + (protocol == "UDP" ? "" : "?transport=" + protocol)),
                            new XElement(Tt + "InvalidAfterConnect", "false"),
                            new XElement(Tt + "InvalidAfterReboot", "false"),
                            new XElement(Tt + "Timeout", "PT0S")));
                    }
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/GetConfigurations":
                    reply = new XElement(Tptz + "GetConfigurationsResponse", PtzConfigurationXml(Tptz + "PTZConfiguration"));
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/GetNode":
                    if (Value(call, "NodeToken") != "PTZNODE")
                    {
                        Fault(response, "env:Sender", "No such node");
                        return;
                    }
                    reply = new XElement(Tptz + "GetNodeResponse", new XElement(Tptz + "PTZNode", new XAttribute("token", "PTZNODE"),
                        new XElement(Tt + "Name", "PTZNODE"),
                        new XElement(Tt + "SupportedPTZSpaces",
                            Space(Tt + "AbsolutePanTiltPositionSpace", "PositionGenericSpace", -1, 1, true),
                            Space(Tt + "AbsoluteZoomPositionSpace", "PositionGenericSpace", 0, 1, false),
                            Space(Tt + "RelativePanTiltTranslationSpace", "TranslationGenericSpace", -1, 1, true),
                            Space(Tt + "RelativeZoomTranslationSpace", "TranslationGenericSpace", -1, 1, false),
                            Space(Tt + "ContinuousPanTiltVelocitySpace", "VelocityGenericSpace", -1, 1, true),
                            Space(Tt + "ContinuousZoomVelocitySpace", "VelocityGenericSpace", -1, 1, false)),
                        new XElement(Tt + "MaximumNumberOfPresets", 0),
                        new XElement(Tt + "HomeSupported", "true")));
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/GetStatus":
                    {
                        double[] p = PtzPosition;
                        bool moving;
                        lock (_ptzLock)
                        {
                            moving = _velPan != 0 || _velTilt != 0 || _velZoom != 0;
                        }
                        reply = new XElement(Tptz + "GetStatusResponse", new XElement(Tptz + "PTZStatus",
                            new XElement(Tt + "Position",
                                new XElement(Tt + "PanTilt", new XAttribute("x", D(p[0])), new XAttribute("y", D(p[1]))),
                                new XElement(Tt + "Zoom", new XAttribute("x", D(p[2])))),
                            new XElement(Tt + "MoveStatus", new XElement(Tt + "PanTilt", moving ? "MOVING" : "IDLE"), new XElement(Tt + "Zoom", moving ? "MOVING" : "IDLE")),
                            new XElement(Tt + "UtcTime", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"))));
                    }
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/RelativeMove":
                case "http://www.onvif.org/ver20/ptz/wsdl/AbsoluteMove":
                    {
                        // Relative and absolute moves land on the target at once, so a GetStatus
                        // straight after already shows the new position and IDLE. A real PTZ
                        // device moves there over time and reports MOVING while it travels.
                        bool relative = op == "RelativeMove";
                        XElement v = Child(call, relative ? "Translation" : "Position");
                        XElement pt = Child(v, "PanTilt");
                        XElement z = Child(v, "Zoom");
                        lock (_ptzLock)
                        {
                            Settle(DateTime.UtcNow);
                            if (pt != null)
                            {
                                _pan = Clamp((relative ? _pan : 0) + Attr(pt, "x"), -1, 1);
                                _tilt = Clamp((relative ? _tilt : 0) + Attr(pt, "y"), -1, 1);
                            }
                            if (z != null)
                            {
                                _zoom = Clamp((relative ? _zoom : 0) + Attr(z, "x"), 0, 1);
                            }
                        }
                        reply = new XElement(Tptz + op + "Response");
                    }
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/ContinuousMove":
                    {
                        XElement pt = Child(Child(call, "Velocity"), "PanTilt");
                        XElement z = Child(Child(call, "Velocity"), "Zoom");
                        lock (_ptzLock)
                        {
                            Settle(DateTime.UtcNow);
                            // Each velocity stays in force until Stop, GotoHomePosition or another
                            // ContinuousMove replaces it. This stub ignores any Timeout in the
                            // request and the DefaultPTZTimeout it advertises, while an ONVIF
                            // device ends a continuous move by itself once that timeout runs out.
                            _velPan = pt == null ? 0 : Attr(pt, "x");
                            _velTilt = pt == null ? 0 : Attr(pt, "y");
                            _velZoom = z == null ? 0 : Attr(z, "x");
                        }
                        reply = new XElement(Tptz + "ContinuousMoveResponse");
                    }
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/Stop":
                    {
                        // Without PanTilt / Zoom both stop; with them, only the ones given as true.
                        string pt = Value(call, "PanTilt");
                        string z = Value(call, "Zoom");
                        bool all = pt == null && z == null;
                        lock (_ptzLock)
                        {
                            Settle(DateTime.UtcNow);
                            if (all || pt == "true")
                            {
                                _velPan = _velTilt = 0;
                            }
                            if (all || z == "true")
                            {
                                _velZoom = 0;
                            }
                        }
                        reply = new XElement(Tptz + "StopResponse");
                    }
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/SetHomePosition":
                    lock (_ptzLock)
                    {
                        Settle(DateTime.UtcNow);
                        _homePan = _pan;
                        _homeTilt = _tilt;
                        _homeZoom = _zoom;
                    }
                    reply = new XElement(Tptz + "SetHomePositionResponse");
                    break;
                case "http://www.onvif.org/ver20/ptz/wsdl/GotoHomePosition":
                    lock (_ptzLock)
                    {
                        // Home is reached at once and any Speed in the request is ignored. A real
                        // PTZ device drives back to home over time.
                        _velPan = _velTilt = _velZoom = 0;
                        _pan = _homePan;
                        _tilt = _homeTilt;
                        _zoom = _homeZoom;
                    }
                    reply = new XElement(Tptz + "GotoHomePositionResponse");
                    break;
                default:
                    Fault(response, "env:Receiver", "Action not supported: " + op);
                    return;
            }
            SoapReply(response, 200, new XElement(S + "Body", reply));
        }

        /// <summary>Moves the position by the running velocity up to now (generic spaces: one unit a second).</summary>
        private void Settle(DateTime now)
        {
            // Generic spaces are normalised, so the speed of one unit a second is specific to this
            // stub. A real device decides how fast full velocity moves. Example: a pan velocity of
            // 0.5 held for 3 seconds from pan 0 gives 1.5, which is clamped to 1.
            double seconds = _moveStart == default(DateTime) ? 0 : (now - _moveStart).TotalSeconds;
            _pan = Clamp(_pan + _velPan * seconds, -1, 1);
            _tilt = Clamp(_tilt + _velTilt * seconds, -1, 1);
            _zoom = Clamp(_zoom + _velZoom * seconds, 0, 1);
            _moveStart = now;
        }

        private bool UsernameTokenValid(XElement header)
        {
            XNamespace wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            XNamespace wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
            XElement token = header?.Element(wsse + "Security")?.Element(wsse + "UsernameToken");
            string user = token?.Element(wsse + "Username")?.Value;
            string digest = token?.Element(wsse + "Password")?.Value;
            string nonce = token?.Element(wsse + "Nonce")?.Value;
            string created = token?.Element(wsu + "Created")?.Value;
            if (user != User || digest == null || nonce == null || created == null)
            {
                return false;
            }
            byte[] n = Convert.FromBase64String(nonce);
            byte[] rest = Encoding.UTF8.GetBytes(created + Password);
            using (var sha1 = SHA1.Create())
            {
                return Convert.ToBase64String(sha1.ComputeHash(n.Concat(rest).ToArray())) == digest;
            }
        }

        private XElement EncoderXml(XName name, string token)
        {
            int[] e;
            lock (_encoders)
            {
                e = _encoders[token];
            }
            return new XElement(name, new XAttribute("token", token),
                new XElement(Tt + "Name", token),
                new XElement(Tt + "UseCount", 1),
                new XElement(Tt + "Encoding", token.EndsWith("JPEG") ? "JPEG" : "H264"),
                new XElement(Tt + "Resolution", new XElement(Tt + "Width", e[0]), new XElement(Tt + "Height", e[1])),
                new XElement(Tt + "Quality", e[2]),
                new XElement(Tt + "SessionTimeout", "PT60S"));
        }

        private static string EncoderOf(string profileToken)
        {
            return profileToken.EndsWith("JPEG") ? "VEC_JPEG" : "VEC_H264";
        }

        private static XElement PtzConfigurationXml(XName name)
        {
            return new XElement(name, new XAttribute("token", "PTZCONF"),
                new XElement(Tt + "Name", "PTZCONF"),
                new XElement(Tt + "UseCount", 2),
                new XElement(Tt + "NodeToken", "PTZNODE"),
                new XElement(Tt + "DefaultPTZTimeout", "PT5S"));
        }

        private static XElement OnvifService(XNamespace ns, string address)
        {
            return new XElement(Tds + "Service",
                new XElement(Tds + "Namespace", ns.NamespaceName),
                new XElement(Tds + "XAddr", address),
                new XElement(Tds + "Version", new XElement(Tt + "Major", 2), new XElement(Tt + "Minor", 0)));
        }

        private static XElement Space(XName name, string kind, double min, double max, bool twoD)
        {
            var e = new XElement(name,
                new XElement(Tt + "URI", "http://www.onvif.org/ver10/tptz/" + (twoD ? "PanTiltSpaces/" : "ZoomSpaces/") + kind),
                new XElement(Tt + "XRange", new XElement(Tt + "Min", D(min)), new XElement(Tt + "Max", D(max))));
            if (twoD)
            {
                e.Add(new XElement(Tt + "YRange", new XElement(Tt + "Min", D(min)), new XElement(Tt + "Max", D(max))));
            }
            return e;
        }

        private static XElement Child(XElement e, string localName)
        {
            return e?.Elements().FirstOrDefault(x => x.Name.LocalName == localName);
        }

        private static string Value(XElement e, string localName)
        {
            return Child(e, localName)?.Value;
        }

        private static double Attr(XElement e, string name)
        {
            string s = e.Attribute(name)?.Value;
            return s == null ? 0 : double.Parse(s, CultureInfo.InvariantCulture);
        }

        private static double Clamp(double v, double min, double max)
        {
            return Math.Max(min, Math.Min(max, v));
        }

        private static string D(double v)
        {
            return v.ToString("0.######", CultureInfo.InvariantCulture);
        }

        private static void Fault(HttpListenerResponse response, string code, string reason)
        {
            // Every fault is sent with HTTP status 400, env:Receiver ones included. The SOAP 1.2
            // HTTP binding sends env:Sender faults with 400 and env:Receiver faults with 500.
            SoapReply(response, 400, new XElement(S + "Body", new XElement(S + "Fault",
                new XElement(S + "Code", new XElement(S + "Value", code)),
                new XElement(S + "Reason", new XElement(S + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), reason)))));
        }

        private static void SoapReply(HttpListenerResponse response, int status, XElement body)
        {
            var envelope = new XElement(S + "Envelope",
                new XAttribute(XNamespace.Xmlns + "env", S.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "tt", Tt.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "tds", Tds.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "trt", Trt.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "tptz", Tptz.NamespaceName),
                body);
            Reply(response, status, "application/soap+xml", envelope.ToString(SaveOptions.DisableFormatting));
        }
    }
}
