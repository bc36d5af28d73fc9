// Stand-in for an ONVIF IP camera, the device OnvifLib's Device talks to: an HttpListener on
// 127.0.0.1 that reads and writes SOAP 1.2 envelopes by element name in ONVIF's public namespaces.
// It answers the device service (GetSystemDateAndTime, GetCapabilities, GetDeviceInformation), the
// media service (profiles, video encoder configurations and options, compatible configurations,
// Add/Remove of configurations) and the PTZ service (GetConfigurations, GetCompatibleConfigurations),
// keeps its profiles and configurations in memory and changes them on Set/Add/Remove/Create/Delete.
// Every request but GetSystemDateAndTime must carry a WS-Security UsernameToken whose PasswordDigest
// is Base64(SHA1(nonce + created + password)) with Created within five minutes of the camera's
// clock; otherwise the answer is a SOAP fault (ter:NotAuthorized).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace OnvifCamera
{
    /// <summary>
    /// Any configuration of the camera; Kind is the word ONVIF puts between Add/Remove and
    /// "Configuration" (VideoSource, AudioSource, VideoEncoder, AudioEncoder, PTZ).
    /// </summary>
    public abstract class CameraConfiguration
    {
        public string Token { get; set; }
        public string Name { get; set; }
        public abstract string Kind { get; }

        internal XElement ToXml(XName name, int useCount)
        {
            return new XElement(name, new XAttribute("token", Token),
                new XElement(Camera.Tt + "Name", Name), new XElement(Camera.Tt + "UseCount", useCount), Content());
        }

        internal abstract IEnumerable<XElement> Content();

        internal static XElement Multicast()
        {
            return new XElement(Camera.Tt + "Multicast",
                new XElement(Camera.Tt + "Address", new XElement(Camera.Tt + "Type", "IPv4"), new XElement(Camera.Tt + "IPv4Address", "0.0.0.0")),
                new XElement(Camera.Tt + "Port", 0), new XElement(Camera.Tt + "TTL", 1), new XElement(Camera.Tt + "AutoStart", false));
        }
    }

    public class VideoSourceConfiguration : CameraConfiguration
    {
        public override string Kind => "VideoSource";
        public string SourceToken { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        internal override IEnumerable<XElement> Content()
        {
            yield return new XElement(Camera.Tt + "SourceToken", SourceToken);
            yield return new XElement(Camera.Tt + "Bounds", new XAttribute("x", 0), new XAttribute("y", 0), new XAttribute("width", Width), new XAttribute("height", Height));
        }
    }

    public class AudioSourceConfiguration : CameraConfiguration
    {
        public override string Kind => "AudioSource";
        public string SourceToken { get; set; }

        internal override IEnumerable<XElement> Content()
        {
            yield return new XElement(Camera.Tt + "SourceToken", SourceToken);
        }
    }

    public class VideoEncoderConfiguration : CameraConfiguration
    {
        public override string Kind => "VideoEncoder";
        /// <summary>
        /// JPEG, MPEG4 or H264.
        /// </summary>
        public string Encoding { get; set; } = "H264";
        public int Width { get; set; }
        public int Height { get; set; }
        public float Quality { get; set; }
        public int FrameRateLimit { get; set; }
        public int EncodingInterval { get; set; } = 1;
        public int BitrateLimit { get; set; }
        public int GovLength { get; set; }
        /// <summary>
        /// The H264 or MPEG4 profile (Baseline, Main, High / SP, ASP).
        /// </summary>
        public string CodecProfile { get; set; } = "Main";

        internal override IEnumerable<XElement> Content()
        {
            yield return new XElement(Camera.Tt + "Encoding", Encoding);
            yield return new XElement(Camera.Tt + "Resolution", new XElement(Camera.Tt + "Width", Width), new XElement(Camera.Tt + "Height", Height));
            yield return new XElement(Camera.Tt + "Quality", Quality);
            yield return new XElement(Camera.Tt + "RateControl", new XElement(Camera.Tt + "FrameRateLimit", FrameRateLimit),
                new XElement(Camera.Tt + "EncodingInterval", EncodingInterval), new XElement(Camera.Tt + "BitrateLimit", BitrateLimit));
            if (Encoding == "MPEG4")
            {
                yield return new XElement(Camera.Tt + "MPEG4", new XElement(Camera.Tt + "GovLength", GovLength), new XElement(Camera.Tt + "Mpeg4Profile", CodecProfile));
            }
            if (Encoding == "H264")
            {
                yield return new XElement(Camera.Tt + "H264", new XElement(Camera.Tt + "GovLength", GovLength), new XElement(Camera.Tt + "H264Profile", CodecProfile));
            }
            // Multicast and SessionTimeout are fixed values in this stub, and SetVideoEncoder
            // ignores any that a client sends; an ONVIF camera stores the settings it is given and
            // reports them back.
            yield return Multicast();
            yield return new XElement(Camera.Tt + "SessionTimeout", "PT60S");
        }
    }

    public class AudioEncoderConfiguration : CameraConfiguration
    {
        public override string Kind => "AudioEncoder";
        public string Encoding { get; set; } = "G711";
        public int Bitrate { get; set; } = 64;
        public int SampleRate { get; set; } = 8;

        internal override IEnumerable<XElement> Content()
        {
            yield return new XElement(Camera.Tt + "Encoding", Encoding);
            yield return new XElement(Camera.Tt + "Bitrate", Bitrate);
            yield return new XElement(Camera.Tt + "SampleRate", SampleRate);
            yield return Multicast();
            yield return new XElement(Camera.Tt + "SessionTimeout", "PT60S");
        }
    }

    public class PtzConfiguration : CameraConfiguration
    {
        public override string Kind => "PTZ";
        public string NodeToken { get; set; }

        internal override IEnumerable<XElement> Content()
        {
            yield return new XElement(Camera.Tt + "NodeToken", NodeToken);
            yield return new XElement(Camera.Tt + "DefaultContinuousPanTiltVelocitySpace", "http://www.onvif.org/ver10/tptz/PanTiltSpaces/VelocityGenericSpace");
            yield return new XElement(Camera.Tt + "DefaultContinuousZoomVelocitySpace", "http://www.onvif.org/ver10/tptz/ZoomSpaces/VelocityGenericSpace");
            yield return new XElement(Camera.Tt + "DefaultPTZTimeout", "PT5S");
        }
    }

    /// <summary>
    /// A media profile: its configurations by Kind, as tokens into Camera.Configurations.
    /// </summary>
    public class CameraProfile
    {
        public string Token { get; set; }
        public string Name { get; set; }
        public bool Fixed { get; set; }
        public Dictionary<string, string> Configurations { get; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// The camera. Start() listens on http://127.0.0.1:Port/ (a free port when none is given);
    /// DeviceServiceUrl is what a client calls first. Profiles and Configurations may be read and
    /// changed by the caller while it runs (lock the camera to do so from another thread).
    /// </summary>
    public class Camera : IDisposable
    {
        internal static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        internal static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
        internal static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";
        internal static readonly XNamespace Tptz = "http://www.onvif.org/ver20/ptz/wsdl";
        internal static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        internal static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";
        internal static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        internal static readonly XNamespace Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        internal static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";

        /// <summary>
        /// Profile elements in the order tt:Profile lists them.
        /// </summary>
        private static readonly string[] Kinds = { "VideoSource", "AudioSource", "VideoEncoder", "AudioEncoder", "PTZ" };

        private HttpListener Listener;

        public int Port { get; }
        public string User { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// "127.0.0.1:port", the form OnvifLib's DeviceConfiguration.Address takes.
        /// </summary>
        public string Address => "127.0.0.1:" + Port;
        public string BaseUrl => "http://" + Address + "/";
        public string DeviceServiceUrl => BaseUrl + "onvif/device_service";
        public string MediaServiceUrl => BaseUrl + "onvif/media_service";
        public string PtzServiceUrl => BaseUrl + "onvif/ptz_service";

        /// <summary>
        /// The camera's clock is the computer's plus this offset.
        /// </summary>
        public TimeSpan ClockOffset { get; set; }
        public DateTime UtcNow => DateTime.UtcNow + ClockOffset;
        /// <summary>
        /// Without PTZ, GetCapabilities names no PTZ service and the PTZ path answers faults.
        /// </summary>
        public bool PtzSupported { get; set; } = true;

        public string Manufacturer { get; set; } = "Stand-in";
        public string Model { get; set; } = "OnvifCamera";
        public string FirmwareVersion { get; set; } = "1.0";
        public string SerialNumber { get; set; } = "0001";
        public string HardwareId { get; set; } = "1";

        /// <summary>
        /// Video encoder options, the same for every encoder and codec.
        /// </summary>
        public List<string> Resolutions { get; } = new List<string> { "1920x1080", "1280x720", "640x360" };
        public int QualityMin { get; set; } = 1;
        public int QualityMax { get; set; } = 10;
        public string[] Encodings { get; set; } = { "JPEG", "H264" };

        public List<CameraConfiguration> Configurations { get; } = new List<CameraConfiguration>
        {
            new VideoSourceConfiguration { Token = "VideoSourceConfig_1", Name = "VideoSourceConfig_1", SourceToken = "VideoSource_1", Width = 1920, Height = 1080 },
            new AudioSourceConfiguration { Token = "AudioSourceConfig_1", Name = "AudioSourceConfig_1", SourceToken = "AudioSource_1" },
            new VideoEncoderConfiguration { Token = "VideoEncoder_1", Name = "MainStream", Width = 1920, Height = 1080, Quality = 5, FrameRateLimit = 25, BitrateLimit = 4096, GovLength = 50 },
            new VideoEncoderConfiguration { Token = "VideoEncoder_2", Name = "SubStream", Width = 640, Height = 360, Quality = 5, FrameRateLimit = 15, BitrateLimit = 512, GovLength = 30 },
            new VideoEncoderConfiguration { Token = "VideoEncoder_3", Name = "Snapshot", Encoding = "JPEG", Width = 640, Height = 360, Quality = 7, FrameRateLimit = 5, BitrateLimit = 1024 },
            new AudioEncoderConfiguration { Token = "AudioEncoder_1", Name = "AudioEncoder_1" },
            new PtzConfiguration { Token = "PTZConfig_1", Name = "PTZConfig_1", NodeToken = "PTZNode_1" },
        };

        public List<CameraProfile> Profiles { get; } = new List<CameraProfile>
        {
            new CameraProfile { Token = "Profile_1", Name = "MainStream", Fixed = true, Configurations = { ["VideoSource"] = "VideoSourceConfig_1",
                ["AudioSource"] = "AudioSourceConfig_1", ["VideoEncoder"] = "VideoEncoder_1", ["AudioEncoder"] = "AudioEncoder_1", ["PTZ"] = "PTZConfig_1" } },
            new CameraProfile { Token = "Profile_2", Name = "SubStream", Fixed = true, Configurations = { ["VideoSource"] = "VideoSourceConfig_1", ["VideoEncoder"] = "VideoEncoder_2" } },
        };

        /// <summary>
        /// Port 0 takes a free port.
        /// </summary>
        public Camera(int port = 0, string user = "admin", string password = "admin")
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            User = user;
            Password = password;
        }

        public void Start()
        {
            var listener = Listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                        return;
                    }
                    _ = Task.Run(() => Handle(context));
                }
            });
        }

        public void Stop()
        {
            var listener = Listener;
            Listener = null;
            listener?.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        private class SoapFault : Exception
        {
            public readonly bool Sender;
            public readonly string[] Subcodes;

            public SoapFault(bool sender, string reason, params string[] subcodes) : base(reason)
            {
                Sender = sender;
                Subcodes = subcodes;
            }
        }

        private void Handle(HttpListenerContext context)
        {
            XElement header = null, body;
            int status = 200;
            try
            {
                XElement envelope;
                try
                {
                    envelope = XDocument.Load(context.Request.InputStream).Root;
                }
                catch (XmlException e)
                {
                    throw new SoapFault(true, e.Message, "WellFormed");
                }
                var request = envelope?.Element(Soap + "Body")?.Elements().FirstOrDefault();
                if (envelope.Name != Soap + "Envelope" || request == null)
                {
                    throw new SoapFault(true, "Not a SOAP 1.2 envelope with an operation", "InvalidArgVal");
                }
                string path = context.Request.Url.AbsolutePath;
                XNamespace service = path == "/onvif/device_service" ? Tds : path == "/onvif/media_service" ? Trt : path == "/onvif/ptz_service" && PtzSupported ? Tptz : null;
                if (request.Name.Namespace != service)
                {
                    throw new SoapFault(false, request.Name + " is not served at " + path, "ActionNotSupported");
                }
                if (request.Name != Tds + "GetSystemDateAndTime")
                {
                    Authenticate(envelope.Element(Soap + "Header"));
                }
                lock (this)
                {
                    body = new XElement(request.Name.Namespace + (request.Name.LocalName + "Response"), Answer(request));
                }
                var action = envelope.Element(Soap + "Header")?.Element(Wsa + "Action")?.Value;
                var messageId = envelope.Element(Soap + "Header")?.Element(Wsa + "MessageID")?.Value;
                if (action != null)
                {
                    header = new XElement(Soap + "Header", new XElement(Wsa + "Action", action + "Response"),
                        messageId == null ? null : new XElement(Wsa + "RelatesTo", messageId));
                }
            }
            catch (SoapFault fault)
            {
                body = FaultXml(fault, out status);
            }
            catch (Exception e)
            {
                body = FaultXml(new SoapFault(e is FormatException || e is OverflowException, e.Message, "InvalidArgVal"), out status);
            }
            var reply = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "wsa", Wsa),
                new XAttribute(XNamespace.Xmlns + "tds", Tds), new XAttribute(XNamespace.Xmlns + "trt", Trt), new XAttribute(XNamespace.Xmlns + "tptz", Tptz),
                new XAttribute(XNamespace.Xmlns + "tt", Tt), new XAttribute(XNamespace.Xmlns + "ter", Ter), header, new XElement(Soap + "Body", body));
            var bytes = Encoding.UTF8.GetBytes(new XDeclaration("1.0", "utf-8", null) + reply.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static XElement FaultXml(SoapFault fault, out int status)
        {
            status = fault.Sender ? 400 : 500;
            XElement code = null;
            foreach (var subcode in fault.Subcodes.Reverse())
            {
                code = new XElement(Soap + "Subcode", new XElement(Soap + "Value", "ter:" + subcode), code);
            }
            return new XElement(Soap + "Fault",
                new XElement(Soap + "Code", new XElement(Soap + "Value", fault.Sender ? "s:Sender" : "s:Receiver"), code),
                new XElement(Soap + "Reason", new XElement(Soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), fault.Message)));
        }

        /// <summary>
        /// Checks the UsernameToken: user, PasswordDigest = Base64(SHA1(nonce + created + password)),
        /// Created within five minutes of the camera's clock.
        /// </summary>
        private void Authenticate(XElement header)
        {
            var token = header?.Element(Wsse + "Security")?.Element(Wsse + "UsernameToken");
            var password = token?.Element(Wsse + "Password");
            string nonce = token?.Element(Wsse + "Nonce")?.Value, created = token?.Element(Wsu + "Created")?.Value;
            if (token == null || password == null || nonce == null || created == null)
            {
                throw new SoapFault(true, "Sender not authorized: no UsernameToken with a password digest", "NotAuthorized");
            }
            byte[] nonceBytes;
            DateTime createdTime;
            try
            {
                nonceBytes = Convert.FromBase64String(nonce.Trim());
                createdTime = DateTime.Parse(created.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            }
            catch (FormatException)
            {
                throw new SoapFault(true, "Sender not authorized: bad nonce or created time", "NotAuthorized");
            }
            var digest = Convert.ToBase64String(SHA1.HashData(nonceBytes.Concat(Encoding.UTF8.GetBytes(created.Trim() + Password)).ToArray()));
            if (token.Element(Wsse + "Username")?.Value != User || password.Value.Trim() != digest)
            {
                throw new SoapFault(true, "Sender not authorized: wrong user or password", "NotAuthorized");
            }
            if ((createdTime - UtcNow).Duration() > TimeSpan.FromMinutes(5))
            {
                throw new SoapFault(true, "Sender not authorized: created time too far from the camera's clock", "NotAuthorized");
            }
        }

        private static string Arg(XElement request, string name, bool required = true)
        {
            var value = request.Element(request.Name.Namespace + name)?.Value;
            if (required && string.IsNullOrEmpty(value))
            {
                throw new SoapFault(true, name + " missing", "InvalidArgVal");
            }
            return value;
        }

        private CameraProfile FindProfile(string token)
        {
            return Profiles.FirstOrDefault(p => p.Token == token) ?? throw new SoapFault(true, "No profile " + token, "InvalidArgVal", "NoProfile");
        }

        private CameraConfiguration FindConfiguration(string kind, string token)
        {
            return Configurations.FirstOrDefault(c => c.Kind == kind && c.Token == token) ?? throw new SoapFault(true, "No " + kind + " configuration " + token, "InvalidArgVal", "NoConfig");
        }

        private XElement ConfigurationXml(XName name, CameraConfiguration configuration)
        {
            return configuration.ToXml(name, Profiles.Count(p => p.Configurations.GetValueOrDefault(configuration.Kind) == configuration.Token));
        }

        private XElement ProfileXml(XName name, CameraProfile profile)
        {
            return new XElement(name, new XAttribute("token", profile.Token), new XAttribute("fixed", profile.Fixed), new XElement(Tt + "Name", profile.Name),
                Kinds.Where(profile.Configurations.ContainsKey).Select(kind => ConfigurationXml(Tt + (kind + "Configuration"), FindConfiguration(kind, profile.Configurations[kind]))));
        }

        private static XElement Range(XName name, int min, int max)
        {
            return new XElement(name, new XElement(Tt + "Min", min), new XElement(Tt + "Max", max));
        }

        /// <summary>
        /// tt:VideoEncoderConfigurationOptions, with the bitrate ranges in its Extension.
        /// </summary>
        private XElement Options()
        {
            Func<string, bool, XElement> codec = (encoding, extension) => !Encodings.Contains(encoding) ? null : new XElement(Tt + encoding,
                Resolutions.Select(r => new XElement(Tt + "ResolutionsAvailable", new XElement(Tt + "Width", r.Split('x')[0]), new XElement(Tt + "Height", r.Split('x')[1]))),
                encoding == "JPEG" ? null : Range(Tt + "GovLengthRange", 1, 250),
                Range(Tt + "FrameRateRange", 1, 30), Range(Tt + "EncodingIntervalRange", 1, 4),
                encoding == "H264" ? new[] { "Baseline", "Main", "High" }.Select(p => new XElement(Tt + "H264ProfilesSupported", p)) : null,
                encoding == "MPEG4" ? new[] { "SP", "ASP" }.Select(p => new XElement(Tt + "Mpeg4ProfilesSupported", p)) : null,
                extension ? Range(Tt + "BitrateRange", 32, 16384) : null);
            return new XElement(Trt + "Options", Range(Tt + "QualityRange", QualityMin, QualityMax), codec("JPEG", false), codec("MPEG4", false), codec("H264", false),
                new XElement(Tt + "Extension", codec("JPEG", true), codec("MPEG4", true), codec("H264", true)));
        }

        private object Answer(XElement request)
        {
            var name = request.Name.LocalName;
            if (request.Name.Namespace == Tds)
            {
                // Only these three device operations are answered here. Others that ONVIF devices
                // offer, such as GetServices, end in an ActionNotSupported fault.
                switch (name)
                {
                    case "GetSystemDateAndTime":
                        var now = UtcNow;
                        // DateTimeType, DaylightSavings and the UTC0 time zone are fixed, and no
                        // LocalDateTime is sent. A real camera reports its own time settings,
                        // while here only ClockOffset changes the answer.
                        return new XElement(Tds + "SystemDateAndTime", new XElement(Tt + "DateTimeType", "Manual"), new XElement(Tt + "DaylightSavings", false),
                            new XElement(Tt + "TimeZone", new XElement(Tt + "TZ", "UTC0")),
                            new XElement(Tt + "UTCDateTime",
                                new XElement(Tt + "Time", new XElement(Tt + "Hour", now.Hour), new XElement(Tt + "Minute", now.Minute), new XElement(Tt + "Second", now.Second)),
                                new XElement(Tt + "Date", new XElement(Tt + "Year", now.Year), new XElement(Tt + "Month", now.Month), new XElement(Tt + "Day", now.Day))));
                    case "GetCapabilities":
                        var categories = request.Elements(Tds + "Category").Select(c => c.Value).ToList();
                        Func<string, bool> wanted = category => categories.Count == 0 || categories.Contains("All") || categories.Contains(category);
                        // Only Device, Media and PTZ are named, and Device carries nothing but its
                        // XAddr. A real camera also lists its other services, such as Events and
                        // Imaging, and details under Device such as Network and System.
                        return new XElement(Tds + "Capabilities",
                            wanted("Device") ? new XElement(Tt + "Device", new XElement(Tt + "XAddr", DeviceServiceUrl)) : null,
                            wanted("Media") ? new XElement(Tt + "Media", new XElement(Tt + "XAddr", MediaServiceUrl),
                                new XElement(Tt + "StreamingCapabilities", new XElement(Tt + "RTPMulticast", false), new XElement(Tt + "RTP_TCP", true), new XElement(Tt + "RTP_RTSP_TCP", true))) : null,
                            wanted("PTZ") && PtzSupported ? new XElement(Tt + "PTZ", new XElement(Tt + "XAddr", PtzServiceUrl)) : null);
                    case "GetDeviceInformation":
                        return new[] { new XElement(Tds + "Manufacturer", Manufacturer), new XElement(Tds + "Model", Model), new XElement(Tds + "FirmwareVersion", FirmwareVersion),
                            new XElement(Tds + "SerialNumber", SerialNumber), new XElement(Tds + "HardwareId", HardwareId) };
                }
            }
            else if (request.Name.Namespace == Tptz)
            {
                // Only these two PTZ operations are answered. Moves, presets and status requests,
                // which a PTZ camera serves, end in an ActionNotSupported fault here.
                switch (name)
                {
                    case "GetCompatibleConfigurations":
                        // The profile is only checked to exist, and then every PTZ configuration
                        // is returned. A camera returns only the configurations that are
                        // compatible with that profile.
                        FindProfile(Arg(request, "ProfileToken"));
                        goto case "GetConfigurations";
                    case "GetConfigurations":
                        return Configurations.Where(c => c.Kind == "PTZ").Select(c => ConfigurationXml(Tptz + "PTZConfiguration", c)).ToList();
                }
            }
            else
            {
                // Media operations that ONVIF cameras offer but that are not handled here, such as
                // GetStreamUri and GetSnapshotUri, end in the ActionNotSupported fault at the end
                // of this method.
                switch (name)
                {
                    case "GetProfiles":
                        return Profiles.Select(p => ProfileXml(Trt + "Profiles", p)).ToList();
                    case "GetProfile":
                        return ProfileXml(Trt + "Profile", FindProfile(Arg(request, "ProfileToken")));
                    case "CreateProfile":
                        var token = Arg(request, "Token", false);
                        if (string.IsNullOrEmpty(token))
                        {
                            for (int i = Profiles.Count + 1; Profiles.Any(p => p.Token == (token = "Profile_" + i)); i++)
                            {
                            }
                        }
                        else if (Profiles.Any(p => p.Token == token))
                        {
                            throw new SoapFault(true, "Profile " + token + " exists", "InvalidArgVal", "ProfileExists");
                        }
                        var profile = new CameraProfile { Token = token, Name = Arg(request, "Name") };
                        Profiles.Add(profile);
                        return ProfileXml(Trt + "Profile", profile);
                    case "DeleteProfile":
                        var deleted = FindProfile(Arg(request, "ProfileToken"));
                        if (deleted.Fixed)
                        {
                            throw new SoapFault(true, "Profile " + deleted.Token + " is fixed", "Action", "DeletionOfFixedProfile");
                        }
                        Profiles.Remove(deleted);
                        return null;
                    case "GetVideoEncoderConfigurations":
                        return Configurations.Where(c => c.Kind == "VideoEncoder").Select(c => ConfigurationXml(Trt + "Configurations", c)).ToList();
                    case "GetVideoEncoderConfiguration":
                        return ConfigurationXml(Trt + "Configuration", FindConfiguration("VideoEncoder", Arg(request, "ConfigurationToken")));
                    case "GetVideoEncoderConfigurationOptions":
                        // Only ConfigurationToken is read, and ProfileToken is ignored. The same
                        // fixed options come back for every configuration, whereas a camera
                        // answers for the configuration or profile asked about.
                        var optionsToken = Arg(request, "ConfigurationToken", false);
                        if (!string.IsNullOrEmpty(optionsToken))
                        {
                            FindConfiguration("VideoEncoder", optionsToken);
                        }
                        return Options();
                    case "SetVideoEncoderConfiguration":
                        SetVideoEncoder(request.Element(Trt + "Configuration") ?? throw new SoapFault(true, "Configuration missing", "InvalidArgVal"));
                        return null;
                }
                var match = Regex.Match(name, "^(Add|Remove|GetCompatible)(VideoSource|AudioSource|VideoEncoder|AudioEncoder|PTZ)Configurations?$");
                if (match.Success)
                {
                    var kind = match.Groups[2].Value;
                    var profile = FindProfile(Arg(request, "ProfileToken"));
                    switch (match.Groups[1].Value + (name.EndsWith("s") ? "s" : ""))
                    {
                        case "GetCompatibles":
                            // Every configuration of the kind is returned, whatever the profile
                            // already holds. A camera returns only the configurations that are
                            // compatible with the profile.
                            return Configurations.Where(c => c.Kind == kind).Select(c => ConfigurationXml(Trt + "Configurations", c)).ToList();
                        case "Add":
                            profile.Configurations[kind] = FindConfiguration(kind, Arg(request, "ConfigurationToken")).Token;
                            return null;
                        case "Remove":
                            profile.Configurations.Remove(kind);
                            return null;
                    }
                }
            }
            throw new SoapFault(false, "Operation " + request.Name + " not supported", "ActionNotSupported");
        }

        /// <summary>
        /// Takes the settings of a tt:VideoEncoderConfiguration, refusing what the options don't offer.
        /// </summary>
        private void SetVideoEncoder(XElement configuration)
        {
            var encoder = (VideoEncoderConfiguration)FindConfiguration("VideoEncoder", configuration.Attribute("token")?.Value);
            Func<string, string> value = path => path.Split('/').Aggregate(configuration, (e, n) => e?.Element(Tt + n))?.Value;
            var encoding = value("Encoding");
            var resolution = value("Resolution/Width") + "x" + value("Resolution/Height");
            float quality;
            if (encoding == null || !Encodings.Contains(encoding) || !Resolutions.Contains(resolution)
                || !float.TryParse(value("Quality"), NumberStyles.Float, CultureInfo.InvariantCulture, out quality) || quality < QualityMin || quality > QualityMax)
            {
                throw new SoapFault(true, "Encoding " + encoding + " " + resolution + " quality " + value("Quality") + " not offered", "InvalidArgVal", "ConfigModify");
            }
            encoder.Name = value("Name") ?? encoder.Name;
            encoder.Encoding = encoding;
            encoder.Width = int.Parse(value("Resolution/Width"));
            encoder.Height = int.Parse(value("Resolution/Height"));
            encoder.Quality = quality;
            encoder.FrameRateLimit = int.Parse(value("RateControl/FrameRateLimit") ?? encoder.FrameRateLimit.ToString());
            encoder.EncodingInterval = int.Parse(value("RateControl/EncodingInterval") ?? encoder.EncodingInterval.ToString());
            encoder.BitrateLimit = int.Parse(value("RateControl/BitrateLimit") ?? encoder.BitrateLimit.ToString());
            if (encoding != "JPEG")
            {
                var codec = encoding == "H264" ? "H264/" : "MPEG4/";
                encoder.GovLength = int.Parse(value(codec + "GovLength") ?? encoder.GovLength.ToString());
                encoder.CodecProfile = value(codec + (encoding == "H264" ? "H264Profile" : "Mpeg4Profile")) ?? encoder.CodecProfile;
            }
        }
    }
}
