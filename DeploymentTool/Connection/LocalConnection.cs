/*
 * Runs a local deployment client through the native wrapper in NetCamMng and tracks the computer's
 * IPv4 adapters for device discovery. Connect builds the wrapper under a shared lock and checks
 * its version. On success it starts a 15-second refresh timer and an address-change handler, which
 * re-enumerate adapters into Information.Interfaces and select one when none is selected. Each
 * adapter descriptor maps in NicData to a NicUtility whose Devices become this connection's
 * Devices once selected. Scan, Blink, SetAddress and upgrade requests are sent as named commands
 * with a parameter dictionary. Disconnect reverses Connect and releases the wrapper.
 */
using System.Net.NetworkInformation;
using DeploymentTool.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using DeploymentTool.Messages;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;

namespace DeploymentTool.Connection
{
    /// <summary>
    /// Property notifications cover Status and CurrentNetworkInterface only; other setters raise
    /// nothing.
    /// </summary>
    internal class LocalConnection : IConnection, System.ComponentModel.INotifyPropertyChanged
    {
        #region Variables

        /// <summary>
        /// Backing field for Status; written only through the Status setter so every change is
        /// announced.
        /// </summary>
        private ConnectionStatus m_Status;

        private NetworkInterfaceDescriptor m_CurrentNetworkInterface;

        /// <summary>
        /// Created with the object, so its Tick is raised on the dispatcher of the constructing
        /// thread; Connect sets its interval and subscribes, Disconnect unsubscribes and stops it.
        /// </summary>
        private DispatcherTimer m_refreshNetworkInterfaceTimer = new DispatcherTimer();

        #endregion

        #region Properties

        /// <summary>
        /// Interfaces is only appended to or updated by this class, never cleared, so a descriptor
        /// once added keeps its NicData entry.
        /// </summary>
        public ConnectionInformation Information { get; } = new ConnectionInformation(false);

        /// <summary>
        /// Placeholder until ReadCcmVersion stores the "version" value of a successful GetVersion
        /// reply; Connect then passes it to Utils.CheckCcmVersion.
        /// </summary>
        public string CcmInterfaceVersion { get; protected set; } = "0.0.0.0";

        public string DvrInterfaceVersion { get; protected set; } = "0.0.0.0";

        public string IpAddress { get; set; } = "";

        /// <summary>
        /// Replaced by the CurrentNetworkInterface setter with the selected helper's collection;
        /// that swap is announced only under the CurrentNetworkInterface name.
        /// </summary>
        public ObservableCollection<Device> Devices { get; protected set; } = new ObservableCollection<Device>();
        #endregion

        #region Events

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
        public ConnectionStatus Status
        {
            get => m_Status;
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            protected set
            {
                m_Status = value;
                this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public NetworkInterfaceDescriptor CurrentNetworkInterface
        {
            get => m_CurrentNetworkInterface;
            set
            {
                // The old helper is detached and stopped before the new one starts, so switching
                // adapters leaves only the selected helper started by this setter; assigning the
                // same descriptor stops and restarts it.
                if (m_CurrentNetworkInterface != null)
                {
                    NicData[m_CurrentNetworkInterface].DiscoveryRunningChanged -= DiscoveryRunningChanged;
                    NicData[m_CurrentNetworkInterface].Stop();
                }

                // Indexing NicData relies on every descriptor in Information.Interfaces having an
                // entry, which UpdateNetworkInterfaces adds together; an unknown descriptor throws
                // KeyNotFoundException.
                if (value != null)
                {
                    NicData[value].DiscoveryRunningChanged += DiscoveryRunningChanged;
                    NicData[value].Start();
                }

                m_CurrentNetworkInterface = value;

                // A null selection gets a fresh empty collection, so Devices is never null.
                Devices = value == null ? new ObservableCollection<Device>() : NicData[value].Devices;

                this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(CurrentNetworkInterface)));
            }
        }

        public LastConnectionError LastError { get; protected set; }

        /// <summary>
        /// Dictionary with the network interface descriptor as key and the network discovery data as value.
        /// </summary>
        private Dictionary<NetworkInterfaceDescriptor, NicUtility> NicData = new Dictionary<NetworkInterfaceDescriptor, NicUtility>();

        /// <summary>
        /// Cancellation token source related to current operations.
        /// </summary>
        private CancellationTokenSource CancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Holds a local cancellation token related to current operations.
        /// </summary>
        private CancellationToken CancellationToken => CancellationTokenSource.Token;

        /// <summary>
        /// Connect and Disconnect replace it, so the lock statements below use NetCamMngLock, which
        /// never changes, as their monitor.
        /// </summary>
        private NetCamMng NetCamMng = new NetCamMng();

        /// <summary>
        /// Static, so every LocalConnection instance serializes its native calls on this one
        /// monitor.
        /// </summary>
        private static readonly object NetCamMngLock = new object();

        #region Discovery timer

        /// <summary>
        /// Interval in seconds for m_refreshNetworkInterfaceTimer, applied in Connect.
        /// </summary>
        private const int NetworkInterfaceTimer = 15; // Seconds

        #endregion

        #region Constructors

        public LocalConnection()
        {
        }

        #endregion

        #region Public functions

        public void Connect(string username = null, string password = null, object additionalParams = null)
        {
            // Fills Information.Interfaces before connecting, but no adapter is selected here; the
            // first selection happens on the first timer tick (up to 15 seconds later) or on an
            // address change.
            GetNetworkInfo();

            // Disconnect cancels the token source, so a reconnect starts with a fresh one.
            CancellationTokenSource = new CancellationTokenSource();
            bool bIsInit = false;
            lock (NetCamMngLock)
            {
                // A successful init returns a non-negative code, and IsInitialized is read inside
                // the same lock so no other thread sees a half-replaced wrapper.
                NetCamMng = new NetCamMng(AppDomain.CurrentDomain.BaseDirectory + @"\NCPlugins");
                bIsInit = NetCamMng.IsInitialized;
            }

            if (bIsInit)
            {
                // Status moves None/Failed -> Connecting -> Connected or Failed, raising
                // PropertyChanged at each step.
                Status = ConnectionStatus.Connecting;

                // Short-circuit order: the version string is only checked after GetVersion has
                // filled it; either failure reports IncompatibleVersion.
                if (ReadCcmVersion() && Utils.CheckCcmVersion(CcmInterfaceVersion))
                {
                    // Subscriptions and the timer start only on a successful version check, so a
                    // failed Connect leaves no refresh running.
                    NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
                    m_refreshNetworkInterfaceTimer.Interval = TimeSpan.FromSeconds(NetworkInterfaceTimer);
                    m_refreshNetworkInterfaceTimer.Tick += RefreshNetworkInterfaceTimer_Tick;
                    m_refreshNetworkInterfaceTimer.Start();
                    Status = ConnectionStatus.Connected;
                }
                else
                {
                    LastError = LastConnectionError.IncompatibleVersion;
                    Status = ConnectionStatus.Failed;
                }
            }
            else
            {
                // Reached when InitDeploymentClientWrapper returned a negative code for the
                // NCPlugins path.
                LastError = LastConnectionError.ErrorLoadingCCM;
                Status = ConnectionStatus.Failed;
            }
        }

        /// <summary>
        /// Raised from the discovery helper, possibly off the UI thread. It marshals to the
        /// dispatcher, where CurrentNetworkInterface may already be null after a Disconnect; no
        /// adapter then reads as not searching.
        /// </summary>
        private void DiscoveryRunningChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the message asynchronously, so the sender does not wait for the
            // UI thread.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(()
                =>
            {
                Messenger.Default.Send(new SearchingChangedMessage(CurrentNetworkInterface != null && NicData[CurrentNetworkInterface].DiscoveryRunning));
            }));
        }

        /// <summary>
        /// Returns false without touching CcmInterfaceVersion when the native call fails, the
        /// status is not 200, or the JSON object lacks a "version" key.
        /// </summary>
        private bool ReadCcmVersion()
        {
            Dictionary<string, string> output;
            // Only the native call and the check hold the lock; the property is written after
            // release.
            lock (NetCamMngLock)
            {
                string contentType;
                int httpStatus;
                int retVal = NetCamMng.ProcessDeploymentClientCmdToJsonDictionary("GetVersion", new Dictionary<string, string>(), null, out output, out contentType, out httpStatus);
                if (retVal != 0 || httpStatus != 200 || !output.ContainsKey("version"))
                {
                    return false;
                }
            }

            CcmInterfaceVersion = output["version"];

            return true;
        }

        /// <summary>
        /// Get all the computer's network interfaces containing a valid IPv4 address, and update the property <seealso cref="Information"/> with them.
        /// </summary>
        private void GetNetworkInfo()
        {
            // Get all the valid network interfaces, and order them by the number of installed gateways
            IOrderedEnumerable<NetworkInterface> networkInterfaces = NetworkInterface.GetAllNetworkInterfaces().Where(ni => Utils.IsValidNetworkInterface(ni)).OrderByDescending(x => x.GetIPProperties().GatewayAddresses.Count);

            // Update the network interfaces information (if any change is found)
            UpdateNetworkInterfaces(networkInterfaces);

            // If no valid network interface is found, then consider the down interfaces
            if (Information.Interfaces.Count == 0)
            {
                // The fallback drops only the Utils.IsValidNetworkInterface filter;
                // UpdateNetworkInterfaces still applies its own Up, IPv4, non-loopback and
                // non-zero-mask checks to each adapter.
                networkInterfaces = NetworkInterface.GetAllNetworkInterfaces().OrderByDescending(x => x.GetIPProperties().GatewayAddresses.Count);
                UpdateNetworkInterfaces(networkInterfaces);
            }
        }

        /// <summary>
        /// Remove stopped network interfaces and correctly append the new ones.
        /// </summary>
        /// <param name="networkInterfaces">Ordered list of computer's network interfaces.</param>
        private void UpdateNetworkInterfaces(IOrderedEnumerable<NetworkInterface> networkInterfaces)
        {
            // Adapters arrive with the most gateways first, so on an empty list the adapter with
            // most gateways is added first and gets the preferred flag; e.g. adapters with 1 and 0
            // gateways are added with true and false.
            foreach (NetworkInterface networkInterface in networkInterfaces)
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.Supports(NetworkInterfaceComponent.IPv4))
                {
                    IPInterfaceProperties networkInterfaceProperties = networkInterface.GetIPProperties();

                    if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        UnicastIPAddressInformation IPv4Information = networkInterfaceProperties.UnicastAddresses.Where(e => e.Address.AddressFamily == AddressFamily.InterNetwork && e.IPv4Mask.ToString() != "0.0.0.0").FirstOrDefault();

                        if (IPv4Information != null)
                        {
                            string name = networkInterface.Name + " (" + IPv4Information.Address + ")";
                            // The MAC is the identity key, as colon-separated uppercase hex pairs;
                            // bytes 0x0A,0x1B give "0A:1B". A changed name or IP updates the
                            // existing descriptor instead of adding a new one.
                            string mac = string.Join(":", networkInterface.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                            string ip = IPv4Information.Address.ToString();
                            string netmask = IPv4Information.IPv4Mask.ToString();
                            // In the update branch a matching descriptor exists, so the list is
                            // non-empty and first is false there.
                            bool first = !Information.Interfaces.Any();

                            if (!Information.Interfaces.Any(e => e.MACAddress == mac))
                            {
                                NetworkInterfaceDescriptor conn = new NetworkInterfaceDescriptor(name, IPv4Information.Address.ToString(), IPv4Information.IPv4Mask.ToString(), mac, !Information.Interfaces.Any());
                                // Adding to NicData before Interfaces keeps the invariant that any
                                // descriptor visible in Interfaces already has its NicUtility.
                                NicData.Add(conn, new NicUtility(this, conn));
                                Information.Interfaces.Add(conn);
                            }
                            else
                            {
                                Information.Interfaces.Where(e => e.MACAddress == mac).FirstOrDefault().Update(name, ip, netmask, first);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the adapter list, then auto-selects only when nothing is selected; a chosen
        /// adapter stays selected across refreshes.
        /// </summary>
        private void RefreshNetworkInterfaceTimer_Tick(object sender, EventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(()
                =>
            {
                GetNetworkInfo();

                if (m_CurrentNetworkInterface == null)
                {
                    // Preferred connection is the one marked as preferred if it exists, else the first one
                    NetworkInterfaceDescriptor preferred = Information.Interfaces.FirstOrDefault(conn => conn.IsPreferred);

                    // An adapter flagged IsPreferred wins; otherwise the first in list order,
                    // which is the first added. An empty list leaves the selection null.
                    CurrentNetworkInterface = preferred == null ? Information.Interfaces.FirstOrDefault() : preferred;
                }
            }));
        }

        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            // NetworkChange raises this event on a thread-pool thread, so the refresh and
            // selection are posted to the UI dispatcher, matching the timer path.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    GetNetworkInfo();

                    if (m_CurrentNetworkInterface == null)
                    {
                        // Preferred connection is the one marked as preferred if it exists, else the first one
                        NetworkInterfaceDescriptor preferred = Information.Interfaces.FirstOrDefault(conn => conn.IsPreferred);

                        CurrentNetworkInterface = preferred == null ? Information.Interfaces.FirstOrDefault() : preferred;
                    }
                }));
        }

        public void Disconnect()
        {
            // Unsubscribing and stopping the timer first prevents a queued refresh from
            // re-selecting an adapter after the selection is cleared below.
            NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
            m_refreshNetworkInterfaceTimer.Tick -= RefreshNetworkInterfaceTimer_Tick;
            m_refreshNetworkInterfaceTimer.Stop();
            // Going through the setter detaches DiscoveryRunningChanged and stops the selected
            // helper; the loop then stops every helper with the true argument.
            CurrentNetworkInterface = null;
            NicData.Keys.ToList().ForEach(nid => { NicData[nid].Stop(true); });

            // Cancels the shared token source; Connect replaces it, so blink and network
            // configuration work again after a reconnect.
            CancelOperations();

            // The wrapper is freed and dropped under the lock so no discovery step runs a native
            // call in between; Connect creates a new one.
            lock (NetCamMngLock)
            {
                NetCamMng.Release();
                NetCamMng = null;
            }

            Status = ConnectionStatus.None;
        }

        /// <summary>
        /// Does nothing without a selected adapter; an idle helper gets Force and a running one
        /// gets Start.
        /// </summary>
        public void StartDiscovery()
        {
            if (CurrentNetworkInterface == null)
                return;

            if (!NicData[CurrentNetworkInterface].DiscoveryRunning)
            {
                NicData[CurrentNetworkInterface].Force();
            }
            else
            {
                NicData[CurrentNetworkInterface].Start();
            }
        }

        public Task<List<Device>> DiscoveryStep(string ip, CancellationToken token)
        {
            // Runs on a thread-pool task and holds the static lock for the whole Scan, so scans
            // from all instances run one at a time. The selected adapter's IP is sent as the
            // "interface" parameter and the body is parsed by Utils.ParseJsonDevices.
            return Task.Factory.StartNew<List<Device>>(() =>
            {
                lock (NetCamMngLock)
                {
                    string content;
                    string contentType;
                    int httpStatus;
                    Dictionary<string, string> httpParams = new Dictionary<string, string> { { "interface", ip } };
                    NetCamMng.ProcessDeploymentClientCmd("Scan", httpParams, null, out content, out contentType, out httpStatus);
                    return Utils.ParseJsonDevices(content).ToList();
                }
            });
        }

        /// <summary>
        /// Returns true if any blink failed and false if all succeeded or were skipped. Example:
        /// three blinkable devices where the second answers 500 log one error, still send to the
        /// third, and return true.
        /// </summary>
        public Task<bool> SendBlinkCommand(IEnumerable<Device> devices)
        {
            return Task.Factory.StartNew<bool>(() =>
            {
                bool error = false;
                foreach (Device device in devices)
                {
                    // Checked before each device, so cancelling stops the remaining devices but
                    // not a command already sent; the token passed to StartNew also cancels a task
                    // that has not yet started.
                    if (CancellationToken.IsCancellationRequested)
                        break;

                    if (!device.CanSendBlink)
                        continue;

                    // The selected adapter's IP tells the client which local interface to send
                    // from, so a selection must exist when this runs.
                    var httpParams = OperationsParametersHelper.CreateBlinkOperationDictParams(device.DiscoveryProtocol,
                        CurrentNetworkInterface.IP,
                        device.CcmMacAddress,
                        device.OriginalIpAddress);

                    if (NetCamMng != null)
                    {
                        string content;
                        string contentType;
                        int httpStatus;
                        int retVal = NetCamMng.ProcessDeploymentClientCmd("Blink", httpParams, null, out content, out contentType, out httpStatus);
                        if (retVal != 0 || httpStatus != 200)
                        {
                            LogError("Blink", retVal, httpStatus, content);
                            error = true;
                        }
                    }
                }
                return error;
            }, CancellationToken);
        }

        public string CreateSetupPageUri(Device d)
        {
            string urlPrefix = string.Format("http{0}", d.SetupIsHttps ? "s" : string.Empty);
            string url = d.SetupPage;
            if (url.StartsWith("/"))
                url = url.Substring(1);

            return string.Format("{0}://{1}/{2}", urlPrefix, d.OriginalIpAddress, url);
        }

        /// <summary>
        /// There is no recorder on a local connection (CanAddCameras is false), so adding always
        /// answers with an error text, as the recorder does when it refuses a device.
        /// </summary>
        public Task<string> AddDevices(IEnumerable<Device> devices)
        {
            // Completes synchronously with the localized undefined-error text for any input,
            // including an empty sequence.
            return Task.FromResult(Localization.Strings.AddDevices_Errors_Undefined);
        }

        private static void WriteToOutputWindow(string methodName, string message)
        {
            Utils.WriteToOutputWindow("LocalConnection", methodName, message);
        }

        /// <summary>
        /// Returns true on failure; a cancellation seen before the command returns false, so
        /// nothing is sent and no error is reported.
        /// </summary>
        public Task<bool> SendNetworkConfiguration(Device d, string username = null, string password = null)
        {
            return Task.Factory.StartNew<bool>(() =>
            {
                WriteToOutputWindow("SendNetworkConfiguration", string.Format("Created thread {0}", Thread.CurrentThread.ManagedThreadId));
                bool error = false;

                if (CancellationToken.IsCancellationRequested)
                    return false;

                string operation = "SetAddress";
                var httpParams = OperationsParametersHelper.CreateSendNetworkConfigurationDictParams(d, CurrentNetworkInterface.IP, username, password);

                string content;
                string contentType;
                int httpStatus;
                int retVal = NetCamMng.ProcessDeploymentClientCmd(operation, httpParams, null, out content, out contentType, out httpStatus);

                if (retVal != 0 || httpStatus != 200)
                {
                    LogError(operation, retVal, httpStatus, content);
                    error = true;
                }

                WriteToOutputWindow("SendNetworkConfiguration", string.Format("End of thread {0}", Thread.CurrentThread.ManagedThreadId));
                return error;
            });
        }

        /// <summary>
        /// Writes one error entry with command name, native return code, HTTP status and raw body,
        /// e.g. commandName 'Blink' - retValue '0' - httpStatus '500'.
        /// </summary>
        private void LogError(string commandName, int retValue, int httpStatus, string content)
        {
            Logger.Log(LogLevels.Error, $"local connection message error:\ncommandName: '{commandName}' - retValue: '{retValue}' - httpStatus: '{httpStatus}' - content: '{content}'");
        }

        /// <summary>
        /// Outcomes: 200 with "upgradeGuid" returns true and sets the GUID; 200 without it logs and
        /// returns false with error null; other statuses return false with the reply's "error" text
        /// if present; any exception returns false with httpStatus -1.
        /// </summary>
        public bool SendFirmwareUpgradeStart(Dictionary<string, string> httpParams, byte[] chunk, CancellationToken token, out int httpStatus, out string error, out string upgradeGuid)
        {
            error = null;
            upgradeGuid = null;
            try
            {
                Dictionary<string, string> content;
                string contentType;
                int retVal = NetCamMng.ProcessDeploymentClientCmdToJsonDictionary("UpgradeStart", httpParams, chunk, out content, out contentType, out httpStatus);

                // Only the HTTP status decides success; the native return code in retVal is not
                // examined.
                if (httpStatus == 200)
                {
                    if (!content.ContainsKey("upgradeGuid"))
                    {
                        Logger.Log(LogLevels.Error, $"Upgrade start operation response miss the {"upgradeGuid"} parameter");
                        error = null;
                        return false;
                    }

                    upgradeGuid = content["upgradeGuid"];
                    return true;
                }

                // On a non-200 reply, a body that is not JSON throws, and the catch block then
                // reports httpStatus -1; one without "error" keeps its status with error null.
                content?.TryGetValue("error", out error);
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                error = null;
                httpStatus = -1;
                upgradeGuid = null;
                return false;
            }
        }

        /// <summary>
        /// Same status convention as SendFirmwareUpgradeStart without a GUID: 200 returns true,
        /// other statuses return false with the reply's "error" text when present, an exception
        /// gives httpStatus -1.
        /// </summary>
        public bool SendFirmwareUpgradeChunk(Dictionary<string, string> httpParams, byte[] chunk, CancellationToken token, out int httpStatus, out string error)
        {
            error = null;
            try
            {
                Dictionary<string, string> content;
                string contentType;
                int retVal = NetCamMng.ProcessDeploymentClientCmdToJsonDictionary("UpgradeChunk", httpParams, chunk, out content, out contentType, out httpStatus);

                if (httpStatus == 200)
                {
                    return true;
                }

                content?.TryGetValue("error", out error);
                return false;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                error = null;
                httpStatus = -1;
                return false;
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Put in a cancelled state the application current task related to the selected computer.
        /// </summary>
        private void CancelOperations()
        {
            // CancellationToken reads whatever source is current, so tasks checking it after
            // Connect has replaced the source see the new, uncancelled token.
            CancellationTokenSource.Cancel();
        }

        #endregion
    }
}
