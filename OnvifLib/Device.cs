/*
 * Wraps an ONVIF camera or recorder. It builds WCF clients for the device, media and PTZ services,
 * optionally routed through a proxy URL, and caches encoder configurations, their options and
 * profiles. LoadDevice, SaveProfile, CreateProfile and RemoveProfile each queue work on the thread
 * pool and hold ProcedureLock while they run. Each single request goes through SendSyncMessage,
 * which serializes on MessageLock and turns any exception into a false result plus a log message.
 * DataLock guards the cached collections and the Closing flag; after Close, every later request
 * returns false without being sent. LoadDevice must succeed first, because the other operations
 * use MediaClient, Profiles and Information, which it fills in; results arrive through
 * DeviceLoaded and ProfileChanged on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

using OnvifLib.OnvifDevice;
using OnvifLib.OnvifMedia;
using OnvifLib.OnvifPtz;

using CameraConfigurators.Common;

namespace OnvifLib
{
    /// <summary>
    /// Class that present a IP video device that support Onvif Protocol. 
    /// The .LoadDevice() function is asynchronous and it must be called to load the profile info. 
    /// </summary>
    public class Device : IDevice
    {
        /// <summary>
        /// This handler is called when a device is loaded (connected) by the .LoadDevice() function. The 'loaded' parameter tells the loading status. 
        /// </summary> 
        public delegate void DeviceLoadedHandler(Device sender, bool loaded);

        /// <summary>
        /// This handler is called when a log messages for communication verbose to debug. (Not all communication with the device and error are returned with the message).
        /// </summary> 
        public delegate void LogMessageHandler(Device sender, string description, bool fault);

        /// <summary>
        /// This handler is called when a profile is changed.
        /// </summary> 
        public delegate void ProfileChangedHandler(Device sender, ProfileInfo profile, bool added, bool removed);

        /// <summary>
        /// This handler is called when a device is loaded (connected) by the .LoadDevice() function. The 'loaded' parameter tells the loading status. 
        /// </summary> 
        public event DeviceLoadedHandler DeviceLoaded;

        /// <summary>
        /// This handler is called when a profile is changed.
        /// </summary> 
        public event ProfileChangedHandler ProfileChanged;

        /// <summary>
        /// This handler is called when a log messages for communication verbose to debug. (Not all communication with the device and error are returned with the message).
        /// </summary> 
        public event LogMessageHandler LogMessage;

        /// <summary>
        /// Optional device info container, only to be used as session data.
        /// </summary>
        public DeviceConfiguration DeviceConfiguration;

        /// <summary>
        /// MessageLock is used to serialize device message calls.
        /// </summary>
        private object MessageLock = new object();

        /// <summary>
        /// ProcedureLock is used to serialize device procedures.
        /// </summary>
        private object ProcedureLock = new object();

        /// <summary>
        /// Datalock is used to serialize cross access to device member data.
        /// </summary>
        private object _DataLock = new object();
        /// <summary>
        /// Exposed so callers can lock the same object while reading Profiles,
        /// EncoderConfigurations or EncoderConfigurationOptions, which the worker threads change
        /// while holding this lock.
        /// </summary>
        public object DataLock
        {
            get { return _DataLock; }
            protected set { _DataLock = value; }
        }

        /// <summary>
        /// Local clock offset.
        /// </summary>
        private TimeSpan TimeOffset = TimeSpan.FromSeconds(0);

        /// <summary>
        /// Cookie containers used by the service clients.
        /// </summary>
        private CookieContainer CustomCookie;
        /// <summary>
        /// OriginalCookie is the container passed to the constructor. CustomCookie is a per-host
        /// clone of it, made once in LoadDevice, and each service client then gets its own clone of
        /// CustomCookie.
        /// </summary>
        private CookieContainer OriginalCookie;

        /// <summary>
        /// Current Uri session scheme.
        /// </summary>
        private string UriScheme;

        /// <summary>
        /// List all encoder configurations found in the device.
        /// </summary>
        public IEnumerable<VideoEncoderConfiguration> EncoderConfigurations { get; protected set; }

        /// <summary>
        /// List all options of encoders in the device, by encoder configuration token.
        /// </summary>
        private Dictionary<string, VideoEncoderConfigurationOptions> _EncoderConfigurationOptions = new Dictionary<string, VideoEncoderConfigurationOptions>();
        /// <summary>
        /// Filled by LoadMediaInfo with one entry per encoder configuration token and cleared at
        /// the start of every reload.
        /// </summary>
        public Dictionary<string, VideoEncoderConfigurationOptions> EncoderConfigurationOptions
        {
            get { return _EncoderConfigurationOptions; }
            protected set { _EncoderConfigurationOptions = value; }
        }

        /// <summary>
        /// List all profiles in the device.
        /// </summary>
        private ObservableCollection<OnvifProfileInfo> _Profiles = new ObservableCollection<OnvifProfileInfo>();
        /// <summary>
        /// Changed only on worker threads while DataLock is held, so CollectionChanged is raised on
        /// those threads rather than on the caller's thread.
        /// </summary>
        public ObservableCollection<OnvifProfileInfo> Profiles
        {
            get { return _Profiles; }
            protected set { _Profiles = value; }
        }

        /// <summary>
        /// Check whether the device is handling a different message request.
        /// </summary>
        public bool RequestInProgress
        {
            get
            {
                // This is a snapshot: another thread can take or release MessageLock right after
                // the check.
                return isLocked(MessageLock);
            }
        }

        /// <summary>
        /// Check whether the device is handling a different procedure within the devices.
        /// </summary>
        public bool ProcedureInProgress
        {
            get
            {
                return isLocked(ProcedureLock);
            }
        }

        /// <summary>
        /// States if the device has been successfully loaded by the .LoadDevice() funciotn.
        /// </summary>
        public bool Loaded { get; protected set; }

        /// <summary>
        /// States if the device is being loaded by the .LoadDevice() funciotn.
        /// </summary>
        public bool Loading { get; protected set; }

        /// <summary>
        /// Opportunely parsed device info.
        /// </summary>
        public DeviceInfo Information { get; protected set; }

        /// <summary>
        ///  Get the device name. 
        /// </summary>
        public string DeviceName
        {
            get { return this.DeviceConfiguration.DeviceName; }

        }

        /// <summary>
        /// Create the connection with the ipcamera/NVR and collect all possible basic info. 
        /// </summary>
        public Device(DeviceConfiguration configuration, CookieContainer cookieContainer, CultureInfo culture)
        {
            this.DeviceConfiguration = configuration;
            Culture = culture;
            if (this.DeviceConfiguration.ProxyURL != null && !this.DeviceConfiguration.ProxyURL.EndsWith("/"))
            {
                this.DeviceConfiguration.ProxyURL += '/';
            }
            // Read once here; LoadDevice uses it to decide whether to follow a redirect from the
            // proxy before building any client.
            ResolveProxyURL = this.DeviceConfiguration.ResolveProxyURL;
            // CustomCookie is not built here but in LoadDevice, once the URI scheme and host are
            // known.
            OriginalCookie = cookieContainer;

        }

        /// <summary>
        /// Check whether a procedure is already running.
        /// </summary>
        private bool isLocked(Object o)
        {
            // Probes by briefly taking and releasing the lock: a failed zero-timeout TryEnter
            // means another thread holds it. Monitor locks are re-entrant, so a thread that
            // already holds the lock sees it as free.
            bool res = Monitor.TryEnter(o);
            if (res)
            {
                Monitor.Exit(o);
            }
            return !res;
        }

        /// <summary>
        /// send a message to the NVR/IpCamera.
        /// </summary>
        private bool SendSyncMessage(Func<IAsyncResult> action, AsyncCallback callback, String description = null, bool redFault = true)
        {
            // Runs one Begin/End pair synchronously. action starts the call, and callback must
            // call the matching End method, which blocks until the reply arrives or throws the
            // fault. The result is true only if neither threw. On failure the exception message is
            // logged when a description was given, and it is flagged as a fault only if redFault
            // is true.
            bool bRet = true;

            lock (DataLock)
            {
                // After Close, requests are refused here with false, so every multi-step procedure
                // stops at its next request.
                if (Closing)
                {
                    return false;
                }
            }
            // Allows at most one request in flight per device, across all threads and procedures.
            lock (MessageLock)
            {
                if (description != null)
                {
                    // This pre-send log never carries the fault flag, whatever redFault says,
                    // because Log flags a message only when it has an error text.
                    Log(description, redFault);
                }
                try
                {
                    // Exceptions thrown inside the callback, such as a failing dictionary insert,
                    // are caught the same way as transport faults.
                    callback(action());
                }
                catch (Exception fault)
                {
                    if (description != null)
                    {
                        Log(description, redFault, fault.Message);
                    }
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// The culture given to the constructor. Log applies it so that the localized format
        /// strings resolve in that language.
        /// </summary>
        CultureInfo Culture;
        private void Log(string description, bool redFault, string fault = null)
        {
            // This changes the UI culture of whichever thread is logging, usually a thread-pool
            // thread, and the change stays on that thread afterwards.
            Thread.CurrentThread.CurrentUICulture = Culture;
            // Picks the success or error template. The placeholders are filled with the device
            // name, the description and the fault text, which is null in the success case.
            String logMessage = String.Format(fault == null ? OnvifLib.Localization.Strings.Sending_Message : OnvifLib.Localization.Strings.Sending_Message_Error, this.DeviceName, description, fault);

            if (LogMessage != null)
            {
                // The fault flag is true only when redFault is set and an error text is present.
                LogMessage(this, logMessage, redFault && fault != null);
            }
        }

        /// <summary>
        /// Filled from GetDeviceInformation and left as they were if that call fails. Manufacturer
        /// also chooses how GetProfileInfo queries PTZ configurations.
        /// </summary>
        string Manufacturer;
        string Model;
        string FirmwareVersion;
        string SerialNumber;
        string HardwareId;
        private string ParseXAddr(string XAddr)
        {
            if (DeviceConfiguration.ProxyURL != null)
            {
                // Proxy mode enabled
                var split = XAddr.Split('/');
                XAddr = string.Join("/", split, 3, split.Count() - 3);
                XAddr = DeviceConfiguration.ProxyURL + XAddr;
            }
            return XAddr;
        }
        /// <summary>
        /// Created in LoadDeviceInfo. PtzClient stays null when the capabilities report no PTZ
        /// service, and GetProfileInfo then skips every PTZ query.
        /// </summary>
        OnvifLib.OnvifMedia.Media MediaClient;
        OnvifLib.OnvifPtz.PTZ PtzClient;
        public bool ResolveProxyURL { get; private set; }
        /// <summary>
        /// load the device and the profiles info asynchronously. This function must be used to initialize the object after the constructor. Once the the loading has been completed, the DeviceLoaded event is called with the result of the operation.
        /// </summary>
        public void LoadDevice()
        {
            // Set before queueing, so callers see the device as loading immediately.
            Loading = true;
            ThreadPool.QueueUserWorkItem(obj =>
            {
                // Held for the whole load, so a save, create or remove queued meanwhile waits
                // until the load ends.
                lock (ProcedureLock)
                {
                    try
                    {
                        // The proxy URL is requested once without following redirects. A 3xx
                        // Location then replaces ProxyURL, so all service URLs built later use the
                        // redirected address.
                        if (ResolveProxyURL && DeviceConfiguration.ProxyURL != null)
                        {
                            var req = (HttpWebRequest)WebRequest.Create(DeviceConfiguration.ProxyURL);
                            req.CookieContainer = OriginalCookie;
                            req.AllowAutoRedirect = false;
                            using (var resp = (HttpWebResponse)req.EndGetResponse(req.BeginGetResponse(null, null)))
                            {
                                if ((int)resp.StatusCode >= 300 && (int)resp.StatusCode <= 399)
                                {
                                    // The Location may be relative to the proxy URL; like the
                                    // constructor, the result is made to end in a slash.
                                    DeviceConfiguration.ProxyURL = new Uri(new Uri(DeviceConfiguration.ProxyURL), resp.Headers["Location"]).AbsoluteUri;
                                    if (!DeviceConfiguration.ProxyURL.EndsWith("/"))
                                    {
                                        DeviceConfiguration.ProxyURL += '/';
                                    }
                                }
                            }
                        }

                        lock (DataLock)
                        {
                            // Built only on the first load; a repeated LoadDevice reuses the
                            // scheme and cookie clone from before.
                            if (CustomCookie == null)
                            {
                                if (DeviceConfiguration.ProxyURL != null)
                                {
                                    UriScheme = DeviceConfiguration.ProxyURL.ToLower().StartsWith("https") ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
                                }
                                if (UriScheme == null)
                                {
                                    UriScheme = Uri.UriSchemeHttp;
                                }

                                Uri BaseUri = new Uri(DeviceConfiguration.ProxyURL != null ? DeviceConfiguration.ProxyURL : (UriScheme + "://" + DeviceConfiguration.Address));

                                string HostUri = BaseUri.Scheme + "://" + BaseUri.Host;
                                CustomCookie = Utils.Utils.Clone(OriginalCookie, HostUri, HostUri);
                            }
                        }

                        // Information is rebuilt only when loading succeeded. After a failure it
                        // keeps its previous value, which is null on the first load.
                        Loaded = LoadDeviceInfo();
                        if (Loaded)
                        {
                            ReadInfo();
                        }
                    }
                    catch (Exception fault)
                    {
                        // An unreachable proxy or any other failing step ends the load as failed,
                        // and DeviceLoaded below still reports it.
                        Log(nameof(LoadDevice), true, fault.Message);
                        Loaded = false;
                    }
                    Loading = false;
                }


                if (DeviceLoaded != null)
                {
                    DeviceLoaded(this, Loaded);
                }
            });
        }

        private void ReadInfo()
        {
            // The profile procedures look their event arguments up in Information.Profiles, so
            // Information must exist before they run.
            Information = new DeviceInfo(this);
        }

        private bool LoadDeviceInfo()
        {
            // Monitor locks are re-entrant, so taking ProcedureLock again here is fine: LoadDevice
            // already holds it on this thread.
            lock (ProcedureLock)
            {
                // The clock is queried first and without authentication, because its offset is
                // passed to PasswordDigestBehavior in every authenticated client created
                // afterwards.
                var timeDeviceServiceUrl = DeviceConfiguration.ProxyURL != null ? DeviceConfiguration.ProxyURL + "onvif/device_service" : (UriScheme + "://" + DeviceConfiguration.Address + "/onvif/device_service");
                var TimeDeviceClient = CreateServiceClient<OnvifLib.OnvifDevice.Device>(timeDeviceServiceUrl, false);

                SystemDateTime systemDateTime = null;
                // This query is optional and logged without the fault flag. On failure, TimeOffset
                // keeps its previous value, which is zero on the first load.
                if (SendSyncMessage(() => TimeDeviceClient.BeginGetSystemDateAndTime(new GetSystemDateAndTimeRequest(), null, null), (res) =>
                {
                    systemDateTime = TimeDeviceClient.EndGetSystemDateAndTime(res).SystemDateAndTime;
                }, "GetSystemDateAndTime", false))
                {
                    var date = new DateTime(systemDateTime.UTCDateTime.Date.Year,
                                            systemDateTime.UTCDateTime.Date.Month,
                                            systemDateTime.UTCDateTime.Date.Day,
                                            systemDateTime.UTCDateTime.Time.Hour,
                                            systemDateTime.UTCDateTime.Time.Minute,
                                            systemDateTime.UTCDateTime.Time.Second, DateTimeKind.Utc);
                    // The offset is device UTC minus local UTC. For example, a device at 12:00:30
                    // and a local clock at 12:00:00 give +30 s. The device time carries whole
                    // seconds only.
                    TimeOffset = date - DateTime.Now.ToUniversalTime();
                }

                var deviceServiceUrl = DeviceConfiguration.ProxyURL != null ? DeviceConfiguration.ProxyURL + "onvif/device_service" : (UriScheme + "://" + DeviceConfiguration.Address + "/onvif/device_service");
                var DeviceClient = CreateServiceClient<OnvifLib.OnvifDevice.Device>(deviceServiceUrl);

                GetCapabilitiesResponse capabilities = null;
                // The request holds a one-element array with the default CapabilityCategory value.
                // Only the PTZ and Media addresses of the response are used below.
                GetCapabilitiesRequest request = new GetCapabilitiesRequest(new CapabilityCategory[1]);
                // Capabilities are required; if this call fails, the load fails with no clients
                // created.
                if (!SendSyncMessage(() => DeviceClient.BeginGetCapabilities(request, null, null), (res) =>
                {
                    capabilities = DeviceClient.EndGetCapabilities(res);
                }, "GetCapabilities"))
                {
                    return false;
                }


                GetDeviceInformationResponse deviceInformation = null;

                // This query is optional: a failure leaves the identity fields as they were, and
                // the load continues.
                SendSyncMessage(() => DeviceClient.BeginGetDeviceInformation(new GetDeviceInformationRequest(), null, null), (res) =>
                {
                    deviceInformation = DeviceClient.EndGetDeviceInformation(res);
                    
                }, "GetDeviceInformation", false);
                if (deviceInformation != null)
                {
                    Manufacturer = deviceInformation.Manufacturer;
                    Model = deviceInformation.Model;
                    FirmwareVersion = deviceInformation.FirmwareVersion;
                    SerialNumber = deviceInformation.SerialNumber;
                    HardwareId = deviceInformation.HardwareId;
                }

                // A PTZ client is created only when a PTZ service is reported.
                // capabilities.Capabilities.Media must be non-null, otherwise the exception ends
                // the load as failed through the catch in LoadDevice.
                if (capabilities.Capabilities.PTZ != null)
                {
                    
                    var ptzServiceUrl = ParseXAddr(capabilities.Capabilities.PTZ.XAddr);
                    PtzClient = CreateServiceClient<PTZ>(ptzServiceUrl);
                }
                var mediaServiceUrl = ParseXAddr(capabilities.Capabilities.Media.XAddr);
                MediaClient = CreateServiceClient<Media>(mediaServiceUrl);
                // The load as a whole succeeds only if the media state loads.
                return LoadMediaInfo();
            }
        }

        /// <summary>
        /// States if the device has been requested to be closed.
        /// </summary>
        public bool Closing { get; private set; }

        /// <summary>
        /// Start the procedure to close the device.
        /// </summary>
        public void Close()
        {
            lock (DataLock)
            {
                // Only sets the flag. A request already inside SendSyncMessage still finishes, and
                // every later one returns false. Nothing in this class resets the flag.
                Closing = true;
            }
        }

        /// <summary>
        /// Rebuilds the cached media state in this order: all encoder configurations, the options
        /// for each by token, then every profile with its details. A failure in any of those three
        /// kinds of request returns false and leaves the collections partly filled. Detail calls
        /// inside GetProfileInfo do not stop a profile from being added.
        /// </summary>
        private bool LoadMediaInfo()
        {
            lock (ProcedureLock)
            {
                lock (DataLock)
                {
                    // Clearing raises CollectionChanged on this worker thread for any subscriber.
                    Profiles.Clear();
                    EncoderConfigurationOptions.Clear();
                }

                GetVideoEncoderConfigurationsResponse response = null;
                if (!SendSyncMessage(() => MediaClient.BeginGetVideoEncoderConfigurations(new GetVideoEncoderConfigurationsRequest(), null, null), (res) =>
                {
                    response = MediaClient.EndGetVideoEncoderConfigurations(res);
                }, "GetVideoEncoderConfigurations"))
                {
                    return false;
                }

                lock (DataLock)
                {
                    EncoderConfigurations = response.Configurations;
                }

                // Options are keyed by configuration token. A duplicate token makes Dictionary.Add
                // throw inside the callback, which SendSyncMessage reports as a failed request,
                // and the load then fails.
                foreach (var conf in EncoderConfigurations)
                {
                    if (!SendSyncMessage(() => MediaClient.BeginGetVideoEncoderConfigurationOptions(new GetVideoEncoderConfigurationOptionsRequest(conf.token, null), null, null), (res) =>
                    {
                        lock (DataLock)
                        {
                            EncoderConfigurationOptions.Add(conf.token, MediaClient.EndGetVideoEncoderConfigurationOptions(res).Options);
                        }
                    }, "GetVideoEncoderConfigurationOptions"))
                    {
                        return false;
                    }
                }
                GetProfilesResponse profiles = null;
                if (!SendSyncMessage(() => MediaClient.BeginGetProfiles(new GetProfilesRequest(), null, null), (res) =>
                {
                    profiles = MediaClient.EndGetProfiles(res);
                }, "GetProfiles"))
                {
                    return false;
                }

                foreach (var profile in profiles.Profiles)
                {
                    var profileInfo = GetProfileInfo(profile);

                    if (profileInfo != null)
                    {
                        lock (DataLock)
                        {
                            // Profiles are added one at a time, each under DataLock, so readers
                            // can see a partly filled list while the load runs.
                            Profiles.Add(profileInfo);

                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a profile entry by querying compatible video and audio sources, compatible
        /// encoders, the current video encoder and PTZ configurations. All of these except
        /// GetVideoEncoderConfiguration are sent with redFault false, and a failed call just leaves
        /// the matching property unset. When the profile lacks a video or audio source but
        /// compatible ones exist, the first compatible one is attached on the device.
        /// </summary>
        private OnvifProfileInfo GetProfileInfo(Profile profile)
        {
            OnvifProfileInfo info = new OnvifProfileInfo(profile);

            SendSyncMessage(() => MediaClient.BeginGetCompatibleVideoSourceConfigurations(new GetCompatibleVideoSourceConfigurationsRequest(profile.token), null, null), (res) =>
            {
                info.CompatibleVideoSources = MediaClient.EndGetCompatibleVideoSourceConfigurations(res).Configurations;
            }, "GetCompatibleVideoSourceConfigurations", false);
            if (profile.VideoSourceConfiguration == null && info.CompatibleVideoSources != null && info.CompatibleVideoSources.Any())
            {
                if (SendSyncMessage(() => MediaClient.BeginAddVideoSourceConfiguration(new AddVideoSourceConfigurationRequest { ConfigurationToken = info.CompatibleVideoSources.First().token, ProfileToken = profile.token }, null, null), (res) => MediaClient.EndAddVideoSourceConfiguration(res), "AddVideoSourceConfiguration", false))
                {
                    // The local Profile is updated only after the device accepted the add, so it
                    // matches device state.
                    profile.VideoSourceConfiguration = info.CompatibleVideoSources.First();
                }

            }

            SendSyncMessage(() => MediaClient.BeginGetCompatibleVideoEncoderConfigurations(new GetCompatibleVideoEncoderConfigurationsRequest(profile.token), null, null), (res) =>
            {
                info.CompatibleVideoEncoders = MediaClient.EndGetCompatibleVideoEncoderConfigurations(res).Configurations;
            }, "GetCompatibleVideoEncoderConfigurations", false);
            // The full encoder configuration is fetched by its token. SaveProfileFunct compares
            // against this value to decide whether the encoder must be swapped.
            if (profile.VideoEncoderConfiguration != null)
            {
                SendSyncMessage(() => MediaClient.BeginGetVideoEncoderConfiguration(new GetVideoEncoderConfigurationRequest(profile.VideoEncoderConfiguration.token), null, null), (res) =>
                {
                    info.VideoEncoderConfiguration = MediaClient.EndGetVideoEncoderConfiguration(res).Configuration;
                }, "GetVideoEncoderConfiguration");
            }

            SendSyncMessage(() => MediaClient.BeginGetCompatibleAudioSourceConfigurations(new GetCompatibleAudioSourceConfigurationsRequest(profile.token), null, null), (res) =>
            {
                info.CompatibleAudioSources = MediaClient.EndGetCompatibleAudioSourceConfigurations(res).Configurations;
            }, "GetCompatibleAudioSourceConfigurations", false);

            if (profile.AudioSourceConfiguration == null && info.CompatibleAudioSources != null && info.CompatibleAudioSources.Any())
            {
                if (SendSyncMessage(() => MediaClient.BeginAddAudioSourceConfiguration(new AddAudioSourceConfigurationRequest { ConfigurationToken = info.CompatibleAudioSources.First().token, ProfileToken = profile.token }, null, null), (res) => MediaClient.EndAddAudioSourceConfiguration(res), "AddAudioSourceConfiguration", false))
                {
                    profile.AudioSourceConfiguration = info.CompatibleAudioSources.First();
                }
            }

            SendSyncMessage(() => MediaClient.BeginGetCompatibleAudioEncoderConfigurations(new GetCompatibleAudioEncoderConfigurationsRequest(profile.token), null, null), (res) =>
            {
                info.CompatibleAudioEncoders = MediaClient.EndGetCompatibleAudioEncoderConfigurations(res).Configurations;
            }, "GetCompatibleAudioEncoderConfigurations", false);

            // Manufacturer specific since getcompatible does not operate
            if (PtzClient != null)
            {
                // For one manufacturer, matched by the exact string from GetDeviceInformation, all
                // PTZ configurations are listed instead of the per-profile compatible set.
                if (Manufacturer == "ZensaLix SpA")
                {
                    SendSyncMessage(() => PtzClient.BeginGetConfigurations(new GetConfigurationsRequest(), null, null), (res) =>
                    {
                        info.CompatiblePTZConfigurations = PtzClient.EndGetConfigurations(res).PTZConfiguration;
                    }, "GetPtzConfigurations", false);
                }
                else
                {
                    // Other devices try the per-profile query first and fall back to listing all
                    // PTZ configurations only if that query fails.
                    if (!SendSyncMessage(() => PtzClient.BeginGetCompatibleConfigurations(new GetCompatibleConfigurationsRequest(profile.token), null, null), (res) =>
                    {
                        info.CompatiblePTZConfigurations = PtzClient.EndGetCompatibleConfigurations(res).PTZConfiguration;
                    }, "GetPtzCompatibleConfigurations on profile with token " + profile.token, false))
                    {
                        SendSyncMessage(() => PtzClient.BeginGetConfigurations(new GetConfigurationsRequest(), null, null), (res) =>
                        {
                            info.CompatiblePTZConfigurations = PtzClient.EndGetConfigurations(res).PTZConfiguration;
                        }, "GetPtzConfigurations", false);
                    }
                }
            }

            return info;
        }

        /// <summary>
        /// Builds a WCF channel for one service URL. It takes the binding from AppInterop for the
        /// current UriScheme and applies the configured receive timeout when positive. It adds the
        /// digest behavior unless authentication is false, and gives the channel a cookie container
        /// cloned for this URL. UriScheme and CustomCookie must already have been set by
        /// LoadDevice.
        /// </summary>
        private T CreateServiceClient<T>(string serviceUrl, bool authentication = true)
        {
            var transport = AppInterop.CreateTransportBinding(UriScheme);

            // A zero or negative value keeps the binding's own receive timeout.
            if (DeviceConfiguration.ConnectionTimeoutSecs > 0)
            {
                transport.ReceiveTimeout = TimeSpan.FromSeconds(DeviceConfiguration.ConnectionTimeoutSecs);
            }

            var endPointAddress = new EndpointAddress(new Uri(serviceUrl));
            ChannelFactory<T> cf = new ChannelFactory<T>(transport, endPointAddress);
            // The default endpoint behaviors are removed, so the digest behavior below, when
            // added, is the only endpoint behavior.
            cf.Endpoint.Behaviors.Clear();

            if (authentication)
            {
                // TimeOffset is read when the client is created, so a client built before the
                // clock query carries the zero or previous offset.
                cf.Endpoint.Behaviors.Add(new PasswordDigestBehavior(DeviceConfiguration.Username, DeviceConfiguration.Password, TimeOffset));
            }
            var channel = cf.CreateChannel();

            var prop = ((System.ServiceModel.Channels.IChannel)channel).GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();

            string HostUri = DeviceConfiguration.ProxyURL != null ? DeviceConfiguration.ProxyURL : (UriScheme + "://" + DeviceConfiguration.Address);
            lock (DataLock)
            {
                // Each channel gets its own clone rather than sharing CustomCookie; the clone is
                // taken under DataLock.
                prop.CookieContainer = Utils.Utils.Clone(CustomCookie, HostUri, serviceUrl);
            }
            return channel;
        }

        /// <summary>
        /// Update or define a new profile setting. The NetworkConnection.ProfileChanged event is returned at the end of the loading opertion. 
        /// Set a null optional value to remove the setting.
        /// </summary>
        public void SaveProfile(string profileToken, VideoEncoderConfiguration encConf, string ptzToken, string audioSourceToken, string audioConfToken)
        {
            // Applies the changes, re-reads the encoder configurations to refresh the edited one,
            // re-reads the profile and raises ProfileChanged. It then drops the profile locally if
            // the device no longer returns it.
            Loading = true;
            ThreadPool.QueueUserWorkItem(obj =>
            {
                lock (ProcedureLock)
                {
                    // Both locks are held for the whole sequence, including the device calls, so
                    // any reader that locks DataLock waits until the save ends.
                    lock (DataLock)
                    {
                        // SaveProfileFunct stops at its first failed step. The refresh below still
                        // runs, so the cache reflects whatever the device now has.
                        SaveProfileFunct(profileToken, encConf, ptzToken, audioSourceToken, audioConfToken);

                        GetVideoEncoderConfigurationsResponse response = null;
                        if (SendSyncMessage(() => MediaClient.BeginGetVideoEncoderConfigurations(new GetVideoEncoderConfigurationsRequest(), null, null), (res) =>
                        {
                            response = MediaClient.EndGetVideoEncoderConfigurations(res);
                        }, "GetVideoEncoderConfigurations"))
                        {
                            // Only the edited entry is replaced, at the same position, or removed
                            // if the device no longer lists its token. encConf's token must be in
                            // the cached list, since First requires a match.
                            var encoders = EncoderConfigurations.ToList();

                            if (encConf != null)
                            {
                                var position = encoders.IndexOf(encoders.First(e => e.token == encConf.token));
                                var config = response.Configurations.FirstOrDefault(e => e.token == encConf.token);
                                if (config != null)
                                {
                                    encoders[position] = config;
                                }
                                else
                                {
                                    encoders.RemoveAt(position);
                                }
                            }

                            EncoderConfigurations = encoders;
                        }

                        // profileToken must exist in Profiles; SaveProfileFunct has already
                        // required the same.
                        var profileInfo = Profiles.First(e => e.Profile.token == profileToken);
                        Profile profile = null;
                        if (SendSyncMessage(() => MediaClient.BeginGetProfile(new GetProfileRequest { ProfileToken = profileInfo.Profile.token }, null, null), (res) =>
                        {
                            profile = MediaClient.EndGetProfile(res).Profile;
                        }, "GetProfile"))
                        {
                            var position = Profiles.IndexOf(profileInfo);
                            // The entry is replaced in place, so it keeps its index in the
                            // observable collection.
                            Profiles[position] = GetProfileInfo(profile);
                        }

                        // A failed GetProfile counts as the profile being gone: the event reports
                        // removed = true, and the stale entry is removed after the handler has
                        // run.
                        var exist = profile != null;
                        if (ProfileChanged != null)
                        {
                            // The event argument comes from Information.Profiles, the parsed view,
                            // not from the cached Profiles entry.
                            ProfileChanged(this, Information.Profiles.First(e => e.ProfileToken == profileToken), false, !exist);
                        }
                        if (!exist)
                        {
                            Profiles.Remove(profileInfo);
                        }
                    }
                }
                // Cleared outside the locks, after the event has been raised.
                Loading = false;
            });
        }

        /// <summary>
        /// Applies changes in a fixed order. It first ensures a video source and swaps the video
        /// encoder if the token changed. It then writes encConf with ForcePersistence, removes or
        /// adds PTZ, removes the audio encoder if none is requested, and adds the audio source and
        /// encoder. Every step except the last audio add stops the sequence on failure, and earlier
        /// steps stay applied on the device.
        /// </summary>
        private void SaveProfileFunct(string profileToken, VideoEncoderConfiguration encConf, string ptzToken, string audioSourceToken, string audioConfToken)
        {
            // The caller already holds both locks on this thread; re-entry is allowed.
            lock (ProcedureLock)
            {
                lock (DataLock)
                {
                    var profileInfo = Profiles.First(e => e.Profile.token == profileToken);

                    // Unlike GetProfileInfo, the local Profile is not updated here; the GetProfile
                    // that follows in SaveProfile refreshes it.
                    if (profileInfo.Profile.VideoSourceConfiguration == null && profileInfo.CompatibleVideoSources.Any())
                    {
                        if (!SendSyncMessage(() => MediaClient.BeginAddVideoSourceConfiguration(new AddVideoSourceConfigurationRequest { ConfigurationToken = profileInfo.CompatibleVideoSources.First().token, ProfileToken = profileToken }, null, null), (res) => MediaClient.EndAddVideoSourceConfiguration(res), "AddVideoSourceConfiguration", true))
                        {
                            return;
                        }
                    }


                    var oldVideoConfiguration = profileInfo.VideoEncoderConfiguration;

                    // The old encoder is removed only when switching between two different tokens,
                    // e.g. "enc1" to "enc2". With a null encConf the current encoder stays.
                    if (oldVideoConfiguration != null && encConf != null && oldVideoConfiguration.token != encConf.token)
                    {
                        if (!SendSyncMessage(() => MediaClient.BeginRemoveVideoEncoderConfiguration(new RemoveVideoEncoderConfigurationRequest { ProfileToken = profileToken }, null, null), (res) => MediaClient.EndRemoveVideoEncoderConfiguration(res), "RemoveVideoEncoderConfiguration", true))
                        {
                            return;
                        }
                    }


                    if (encConf != null)
                    {

                        if (oldVideoConfiguration == null || oldVideoConfiguration.token != encConf.token)
                        {
                            if (!SendSyncMessage(() => MediaClient.BeginAddVideoEncoderConfiguration(new AddVideoEncoderConfigurationRequest { ConfigurationToken = encConf.token, ProfileToken = profileToken }, null, null), (res) => MediaClient.EndAddVideoEncoderConfiguration(res), "AddVideoEncoderConfiguration", true))
                            {
                                return;
                            }
                        }

                        // The configuration is written even when its token is unchanged, so edits
                        // to an already attached configuration reach the device.
                        if (!SendSyncMessage(() => MediaClient.BeginSetVideoEncoderConfiguration(new SetVideoEncoderConfigurationRequest { Configuration = encConf, ForcePersistence = true }, null, null), (res) => MediaClient.EndSetVideoEncoderConfiguration(res), "SetVideoEncoderConfiguration", true))
                        {
                            return;
                        }
                    }

                    // PTZ is removed only when the profile has one and none is requested; the
                    // local Profile is cleared to match.
                    if (profileInfo.Profile.PTZConfiguration != null && ptzToken == null)
                    {
                        if (!SendSyncMessage(() => MediaClient.BeginRemovePTZConfiguration(new RemovePTZConfigurationRequest { ProfileToken = profileToken }, null, null), (res) => MediaClient.EndRemovePTZConfiguration(res), "RemovePTZConfiguration", true))
                        {
                            return;
                        }

                        profileInfo.Profile.PTZConfiguration = null;
                    }

                    // A non-null ptzToken is added even if that configuration is already attached.
                    if (ptzToken != null)
                    {
                        if (!SendSyncMessage(() => MediaClient.BeginAddPTZConfiguration(new AddPTZConfigurationRequest { ConfigurationToken = ptzToken, ProfileToken = profileToken }, null, null), (res) => MediaClient.EndAddPTZConfiguration(res), "AddPTZConfiguration", true))
                        {
                            return;
                        }
                    }


                    var oldAudioConf = profileInfo.Profile.AudioEncoderConfiguration;

                    // Audio encoder removal depends only on audioConfToken. The audio source is
                    // never removed by this method.
                    if (oldAudioConf != null && audioConfToken == null)
                    {
                        if (!SendSyncMessage(() => MediaClient.BeginRemoveAudioEncoderConfiguration(new RemoveAudioEncoderConfigurationRequest { ProfileToken = profileToken }, null, null), (res) => MediaClient.EndRemoveAudioEncoderConfiguration(res), "RemoveAudioEncoderConfiguration", true))
                        {
                            return;
                        }
                    }

                    if (audioSourceToken != null)
                    {
                        if (!SendSyncMessage(() => MediaClient.BeginAddAudioSourceConfiguration(new AddAudioSourceConfigurationRequest { ConfigurationToken = audioSourceToken, ProfileToken = profileToken }, null, null), (res) => MediaClient.EndAddAudioSourceConfiguration(res), "AddAudioSourceConfiguration", true))
                        {
                            return;
                        }
                    }

                    if (audioConfToken != null)
                    {
                        // This is the last step, so its result is not checked.
                        SendSyncMessage(() => MediaClient.BeginAddAudioEncoderConfiguration(new AddAudioEncoderConfigurationRequest { ConfigurationToken = audioConfToken, ProfileToken = profileToken }, null, null), (res) => MediaClient.EndAddAudioEncoderConfiguration(res), "AddAudioEncoderConfiguration", true);
                    }
                }
            }

        }

        /// <summary>
        /// Create a new empty profile. The NetworkConnection.ProfileChanged event is returned at the end of the loading opertion. 
        /// </summary>
        public void CreateProfile(string profileName)
        {
            Loading = true;
            // Loading is cleared when the work item ends, whatever the result; if CreateProfile
            // fails, no event is raised.
            ThreadPool.QueueUserWorkItem(obj =>
            {
                CreateProfileFunct(profileName);
                Loading = false;
            });
        }
        /// <summary>
        /// Creates the profile on the device and builds its entry with GetProfileInfo, which may
        /// also attach a first compatible video and audio source. The entry is then added and
        /// ProfileChanged is raised with added = true.
        /// </summary>
        private void CreateProfileFunct(string profileName)
        {
            lock (ProcedureLock)
            {
                lock (DataLock)
                {
                    Profile profile = null;
                    if (!SendSyncMessage(() => MediaClient.BeginCreateProfile(new CreateProfileRequest { Name = profileName }, null, null), (res) =>
                    {
                        profile = MediaClient.EndCreateProfile(res).Profile;
                    }, "CreateProfile"))
                    {
                        return;
                    }

                    var profileInfo = GetProfileInfo(profile);
                    if (profileInfo != null)
                    {
                        Profiles.Add(profileInfo);
                    }
                    if (ProfileChanged != null)
                    {
                        // The lookup uses the token the device assigned, and First requires a
                        // match in Information.Profiles.
                        ProfileChanged(this, Information.Profiles.First(e => e.ProfileToken == profileInfo.Profile.token), true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Delete a profile. The NetworkConnection.ProfileChanged event is returned at the end of the loading opertion. 
        /// </summary>
        public void RemoveProfile(string profileToken)
        {
            Loading = true;
            ThreadPool.QueueUserWorkItem(obj =>
            {
                RemoveProfileFunct(profileToken);
                Loading = false;
            });
        }
        private void RemoveProfileFunct(string profileToken)
        {
            lock (ProcedureLock)
            {
                lock (DataLock)
                {
                    var profileInfo = Profiles.FirstOrDefault(e => e.Profile.token == profileToken);
                    // An unknown token is ignored without contacting the device, and no event is
                    // raised.
                    if (profileInfo == null)
                    {
                        return;
                    }

                    // If the delete fails, the profile stays cached and no event is raised.
                    if (!SendSyncMessage(() => MediaClient.BeginDeleteProfile(new DeleteProfileRequest { ProfileToken = profileToken }, null, null), (res) => MediaClient.EndDeleteProfile(res), "DeleteProfile"))
                    {
                        return;
                    }

                    if (ProfileChanged != null)
                    {
                        // Raised before the local entry is removed, so handlers can still find the
                        // profile in Profiles.
                        ProfileChanged(this, Information.Profiles.First(e => e.ProfileToken == profileToken), false, true);
                    }
                    Profiles.Remove(profileInfo);
                }
            }
        }

    }
}
