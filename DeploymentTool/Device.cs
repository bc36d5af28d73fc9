/*
 * Models one discovered network device as a bindable object for a device list: fixed identity and
 * capability data passed to the constructor, editable network settings each paired with an
 * "original" snapshot, channel lists for adding the device to a DVR, and the state of operations
 * run on it. Every setter raises PropertyChanged for its own property and for each derived flag
 * that reads it (IsXChanged, IsModified, validity, StatusDescription), so bound views stay current
 * without polling. The constructor fills the originals first and then sets current values through
 * the setters, so a new device starts unmodified with its validity flags computed. Update merges a
 * rediscovered copy without losing pending edits, and RestoreOriginalValues discards them. Status
 * changes go through SetStatus or ResetOperations, and StatusDescription is built from Status,
 * ErrorMessage and CompletedOperations.
 */
using DeploymentTool.Utilities;
using DeploymentTool.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DeploymentTool.Operations;
using DeploymentTool.Converters;

namespace DeploymentTool
{
    /// <summary>
    /// Implements INotifyPropertyChanged by hand: there is no shared raise helper, so each setter
    /// lists the dependent property names itself. Adding a new derived property means adding its
    /// name to the setters of every value it reads.
    /// </summary>
    public class Device : INotifyPropertyChanged, IDevice
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Device Properties

        #region Shared variables
        /// <summary>
        /// Channel number used by AddDefaultCameraChannel and RemoveDefaultCameraChannel.
        /// </summary>
        private const int _defaultCameraChannel = 1;

        /// <summary>
        /// Written only through the private Status setter, which SetStatus and ResetOperations
        /// call.
        /// </summary>
        private DeviceStatus _status;
        private string _errorMessage;
        private string _firmwareFilePath;
        private string _version;


        private string _Name;
        private string _IpAddress;
        private string _Netmask;
        private string _Gateway;
        private string _DNS1;
        private string _DNS2;
        private string _MACAddress;
        private bool? _DHCP;


        /// <summary>
        /// Snapshot of the values last known to be on the device. Each IsXChanged property compares
        /// the current value against its snapshot, and RestoreOriginalValues copies the snapshots
        /// back into the current values.
        /// </summary>
        private string _originalName;
        private string _originalIpAddress;
        private string _originalNetmask;
        private string _originalGateway;
        private string _originalDNS1;
        private string _originalDNS2;
        private string _originalMACAddress;
        private bool? _originalDHCP;
        private string _originalVersion;

        /// <summary>
        /// Validity flags cached by the matching setters when a value changes; IsValid reads these
        /// fields directly instead of re-validating.
        /// </summary>
        private bool _isIpAddressValid;
        private bool _isIpAddressDuplicated;
        private bool _isNetmaskValid;
        private bool _isGatewayValid;
        private bool _isDNS1Valid;
        private bool _isDNS2Valid;
        private bool _SupportsOnvif;
        private bool _isMACAddressValid;

        public string Brand { get; }
        public string DisplayBrand { get; }
        public string Model { get; }
        public string Username { get; set; }

        /// <summary>
        /// Builds the completed-status text by joining the description of each entry in
        /// CompletedOperations with ", ", in insertion order. Operation types without a description
        /// are skipped, and duplicates are repeated. For example, [SendNetworkConfiguration,
        /// FirmwareUpgrade] gives "&lt;network text&gt;, &lt;firmware text&gt;", and an empty list
        /// gives "".
        /// </summary>
        internal string GetCompletedOperationsDescription()
        {
            var descriptions = new List<string>();
            foreach (var operation in CompletedOperations)
            {
                var description = GetOperationCompletedDescription(operation);
                if (!String.IsNullOrEmpty(description))
                {
                    descriptions.Add(description);
                }
            }

            return String.Join(", ", descriptions);
        }

        /// <summary>
        /// Maps only the three operation types handled here to localized completion texts; any
        /// other type yields an empty string, which the caller drops.
        /// </summary>
        private static string GetOperationCompletedDescription(OperationType type)
        {
            switch (type)
            {
                case OperationType.SendNetworkConfiguration:
                    return Strings.Operation_NetworkConfiguration_Completed;

                case OperationType.FirmwareUpgrade:
                    return Strings.Operation_FirmwareUpgrade_Completed;

                case OperationType.AddToDvr:
                    return Strings.Operation_AddToDvr_Completed;

                default:
                    return string.Empty;
            }
        }

        public string Password { get; set; }
        /// <summary>
        /// The setter is private, so callers outside the class change status through SetStatus,
        /// which adds the firmware-path cleanup. It raises StatusDescription and IsOperationRunning
        /// as well, because both are computed from _status.
        /// </summary>
        public DeviceStatus Status
        {
            get
            {
                return _status;
            }

            private set
            {
                _status = value;
                Utils.WriteToOutputWindow(nameof(Device), "Status_set", string.Format("Set status of Device {0} to {1}", Name, value));

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Status)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StatusDescription)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsOperationRunning)));
            }
        }

        /// <summary>
        /// Logs the transition, clears the selected firmware file when the status is a finished
        /// one, and then assigns Status, which raises the change notifications.
        /// </summary>
        public void SetStatus(DeviceStatus status)
        {
            Utils.WriteToOutputWindow(nameof(Device), nameof(SetStatus), string.Format("Set status of Device {0} to {1}", Name, status));

            // Clears the firmware path only when Utils does not report the new status as a running
            // operation, and only for Completed or FirmwareChangedFromField. In every other case
            // the chosen file stays selected.
            if (!Utils.IsOperationRunning(status))
            {
                if (status == DeviceStatus.Completed || status == DeviceStatus.FirmwareChangedFromField)
                {
                    // Going through the property setter, rather than the field, notifies
                    // IsFirmwareFileSelected; IsModified reads that flag.
                    FirmwareFilePath = String.Empty;
                }
            }

            // The status is assigned after the firmware path is cleared, so listeners see the path
            // already empty when the status notification arrives.
            Status = status;
        }

        /// <summary>
        /// Reads the field directly and is recomputed on each get; the Status setter raises its
        /// notification.
        /// </summary>
        public bool IsOperationRunning => Utils.IsOperationRunning(this._status);

        private string _statusDescription = string.Empty;
        /// <summary>
        /// Computed on each read from Status and, for some states, ErrorMessage or
        /// CompletedOperations. That is why the setters of those three sources all raise this
        /// property name.
        /// </summary>
        public string StatusDescription
        {
            get
            {
                switch (Status)
                {
                    case DeviceStatus.None:
                        return string.Empty;

                    case DeviceStatus.OpeningFirmware:
                        return Strings.OpeningFirmwareFile;

                    case DeviceStatus.SendingNetworkParameters:
                        return Strings.Operation_NetworkConfiguration_Running;

                    case DeviceStatus.FirmwareSent:
                        return Strings.Operation_FirmwareUpgrade_WaitingFirmwareInstallation;

                    // These four states all show the list of completed operations instead of a
                    // fixed text, so a device that finished several operations shows all of them.
                    case DeviceStatus.NetworkParametersSent:
                    case DeviceStatus.AddedToDvr:
                    case DeviceStatus.FirmwareInstalled:
                    case DeviceStatus.Completed:
                        return GetCompletedOperationsDescription();

                    case DeviceStatus.SendingFirmware:
                        return Strings.Operation_FirmwareUpgrade_Running;

                    case DeviceStatus.AddingToDvr:
                        return Strings.Operation_AddToDvr_Running;

                    case DeviceStatus.FirmwareQueued:
                        return Strings.Operation_FirmwareUpgrade_Queued;

                    case DeviceStatus.AddToDvrQueued:
                        return Strings.Operation_AddToDvr_Queued;

                    case DeviceStatus.ConfigurationChangedFromField:
                        return Strings.ConfigurationChangedFromField;

                    case DeviceStatus.FirmwareChangedFromField:
                        return Strings.FirmwareChangedFromField;

                    // Error wraps the message in the localized generic-error format, while Aborted
                    // shows the message alone.
                    case DeviceStatus.Error:
                        return string.Format(Strings.Error_Generic, ErrorMessage);

                    case DeviceStatus.Aborted:
                        return string.Format("{0}", ErrorMessage);

                    default:
                        return string.Empty;
                }
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }

            // Raises StatusDescription as well, because the Error and Aborted descriptions embed
            // this text.
            set
            {
                _errorMessage = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ErrorMessage)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StatusDescription)));
            }
        }

        /// <summary>
        /// Returns the device to an idle state: clears the completed list, blanks the error, then
        /// sets None. Setting the status last makes the final StatusDescription notification see
        /// the empty list and message.
        /// </summary>
        public void ResetOperations()
        {
            CompletedOperations?.Clear();
            ErrorMessage = string.Empty;
            Status = DeviceStatus.None;
        }

        /// <summary>
        /// Appends without checking for duplicates, so the same operation added twice appears twice
        /// in the joined description. It notifies StatusDescription because the completed states
        /// read this list.
        /// </summary>
        public void AddCompletedOperation(OperationType operation)
        {
            CompletedOperations?.Add(operation);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StatusDescription)));
        }

        public DateTime TimestampOfOperation { get; set; }

        /// <summary>
        /// IsFirmwareFileSelected, and through it IsModified, is true whenever this holds a
        /// non-empty path. SetStatus and RestoreOriginalValues clear it by assigning an empty
        /// string.
        /// </summary>
        public string FirmwareFilePath
        {
            get
            {
                return _firmwareFilePath;
            }
            set
            {
                _firmwareFilePath = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FirmwareFilePath)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsFirmwareFileSelected)));
            }
        }

        public string DefaultUsername { get; }

        public string DefaultPassword { get; }

        public int ModelID { get; }

        public int SubModelID { get; }

        public string SerialNumber { get; }

        public string SerialNumberSortable => Utils.ToAlphaNumericString(SerialNumber);

        /// <summary>
        /// Not compared against the original before notifying, so assigning the same value still
        /// raises events. It raises IsModified as well, although IsModified is built from the
        /// firmware file, network and channel flags.
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Version)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVersionChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
            }
        }

        public string VersionSortable => Utils.ToAlphaNumericString(Version);

        public DeviceClass DeviceClass { get; }

        public string DiscoveryProtocol { get; }

        public bool CanSetNetwork { get; }

        public bool CanSetDHCP { get; }

        public int SigPort { get; }

        public int StationID { get; }

        public string StationIDSortable => Utils.ToAlphaNumericString(StationIDStr);

        /// <summary>
        /// A negative StationID is shown as an empty string; zero and positive values are shown as
        /// their decimal text.
        /// </summary>
        public string StationIDStr
        {
            get
            {
                if (StationID < 0)
                {
                    return "";
                }

                return StationID.ToString();
            }
        }

        public int VideoSources { get; }

        public bool CanSendBlink { get; }

        public bool HasSetup { get; }

        public string SetupPage { get; }

        public bool SetupIsHttps { get; }

        public bool ProxyHas2Port { get; }

        public bool CanSendFw { get; }

        public bool CanSetDns1 { get; }

        public bool CanSetDns2 { get; }

        public bool CanSetMACAddress { get; }

        public int MaxNameLength { get; }
        #endregion

        #region Add Device to DVR variables

        /// <summary>
        /// The current and original channel lists are compared as sets of numbers by
        /// IsChannelsAddedChanged and as counts against VideoSources by Added and OriginalAdded.
        /// </summary>
        protected List<int> _ChannelsAdded = new List<int>();
        protected List<int> _originalChannelsAdded = new List<int>();

        /// <summary>
        /// The getter returns the live list. Adding or removing through it directly raises no
        /// notifications, so AddChannel and RemoveChannel should be used. Assigning a new list
        /// replaces the reference and notifies everything that depends on channels.
        /// </summary>
        public List<int> ChannelsAdded
        {
            get
            {
                return _ChannelsAdded;
            }
            set
            {
                _ChannelsAdded = value;

                RaisePropertyChanged_Added();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AddedStr)));
            }
        }

        /// <summary>
        /// Marks channel 1 as added; single-source devices use it as their only channel.
        /// </summary>
        public void AddDefaultCameraChannel()
        {
            AddChannel(_defaultCameraChannel);
        }

        public void RemoveDefaultCameraChannel()
        {
            RemoveChannel(_defaultCameraChannel);
        }

        /// <summary>
        /// Ignores a channel that is already present, so the list never gains duplicates through
        /// this method. The channel number is not checked against VideoSources.
        /// </summary>
        public void AddChannel(int channel)
        {
            if (!ChannelsAdded.Contains(channel))
            {
                ChannelsAdded.Add(channel);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AddedStr)));
                RaisePropertyChanged_Added();
            }
        }

        /// <summary>
        /// Does nothing when the channel is absent, so no notification is raised for a no-op
        /// removal.
        /// </summary>
        public void RemoveChannel(int channel)
        {
            if (ChannelsAdded.Contains(channel))
            {
                ChannelsAdded.Remove(channel);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AddedStr)));
                RaisePropertyChanged_Added();
            }
        }

        /// <summary>
        /// Shows N/A when the device type cannot be added. For a single-source device it shows Yes
        /// only when exactly one channel is in the list. Otherwise it shows "added/total", for
        /// example "2/4" when two of four sources are added.
        /// </summary>
        public string AddedStr
        {
            get
            {
                if (this.CanAddDeviceType())
                {
                    if (VideoSources == 1)
                    {
                        return ChannelsAdded.Count == 1 ? Strings.Yes : Strings.No;
                    }
                    return ChannelsAdded.Count + "/" + VideoSources;
                }
                return Strings.N_a;
            }
        }

        /// <summary>
        /// Tri-state summary of the channel count: true when the count equals VideoSources, null
        /// when some but not all are added, false when none are. For example, with VideoSources =
        /// 4, counts 4, 2 and 0 give true, null and false; a count of 5 also gives null.
        /// </summary>
        public bool? Added
        {
            get
            {
                if (ChannelsAdded.Count == VideoSources)
                {
                    return true;
                }
                else if (ChannelsAdded.Count > 0)
                {
                    return null;
                }
                return false;
            }

            // Assignments are ignored, because the value is always derived from ChannelsAdded.
            set { }
        }

        /// <summary>
        /// Two null (partial) states count as unchanged even when the counts differ, and a null
        /// against a non-null value counts as changed. The exact list comparison is done by
        /// IsChannelsAddedChanged.
        /// </summary>
        public bool IsAddedChanged
        {
            get
            {
                if (!Added.HasValue && !OriginalAdded.HasValue)
                {
                    return false;
                }

                if (!Added.HasValue || !OriginalAdded.HasValue)
                {
                    return true;
                }
                else
                {
                    return Added.Value != OriginalAdded.Value;
                }
            }
        }

        /// <summary>
        /// Groups the notifications for every property that reads ChannelsAdded, so each channel
        /// mutation path raises the same set.
        /// </summary>
        private void RaisePropertyChanged_Added()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Added)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChannelsAddedChanged)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
            RaisePropertyChanged_IsAddedChanged();
        }

        private void RaisePropertyChanged_OriginalAdded()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OriginalAdded)));
            RaisePropertyChanged_IsAddedChanged();
        }

        private void RaisePropertyChanged_IsAddedChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAddedChanged)));
        }

        /// <summary>
        /// Same tri-state rule as Added, applied to the original channel list.
        /// </summary>
        public bool? OriginalAdded
        {
            get
            {
                if (OriginalChannelsAdded.Count == VideoSources)
                {
                    return true;
                }
                else if (OriginalChannelsAdded.Count > 0)
                {
                    return null;
                }
                return false;
            }
        }

        /// <summary>
        /// True when Added is false or null, so a partially added multi-source device can still be
        /// added, provided the device type allows it.
        /// </summary>
        public bool CanAdd
        {
            get { return ((Added != true) && (this.CanAddDeviceType())); }
        }
        #endregion

        #region Network Settings variables
        /// <summary>
        /// The equality check stops repeat assignments from raising events.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name == value)
                {
                    return;
                }

                _Name = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNameChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        /// <summary>
        /// Unlike Netmask, Gateway and the DNS fields, an empty string is not accepted as valid
        /// here; the result depends only on IsValidIP.
        /// </summary>
        public string IpAddress
        {
            get
            {
                return _IpAddress;
            }
            set
            {
                // When the new value equals the field, validity is not recomputed. Passing null to
                // the constructor therefore leaves IsIpAddressValid at its default of false, which
                // makes IsValid false.
                if (value != _IpAddress)
                {
                    _IpAddress = value;
                    IsIpAddressValid = value.IsValidIP();

                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IpAddress)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsIpAddressChanged)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
                }
            }
        }

        public string IpAddressSortable => Utils.ToAlphaNumericString(IpAddress);

        /// <summary>
        /// An empty netmask is treated as valid, so the field may be left blank. Any other text
        /// must pass IsValidSubnet.
        /// </summary>
        public string Netmask
        {
            get
            {
                return _Netmask;
            }
            set
            {
                if (_Netmask == value)
                {
                    return;
                }

                _Netmask = value;
                IsNetmaskValid = (value == "" || value.IsValidSubnet());

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Netmask)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetmaskValid)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetmaskChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string NetmaskSortable => Utils.ToAlphaNumericString(Netmask);

        public string Gateway
        {
            get
            {
                return _Gateway;
            }
            set
            {
                if (_Gateway == value)
                {
                    return;
                }

                _Gateway = value;
                // As with Netmask and the DNS fields, an empty gateway counts as valid; other
                // values must pass IsValidIP.
                IsGatewayValid = (value == "" || value.IsValidIP());

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Gateway)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsGatewayChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string GatewaySortable => Utils.ToAlphaNumericString(Gateway);

        public string DNS1
        {
            get
            {
                return _DNS1;
            }
            set
            {
                if (_DNS1 == value)
                {
                    return;
                }

                _DNS1 = value;
                IsDNS1Valid = (value == "" || value.IsValidIP());

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DNS1)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDNS1Changed)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string DNS1Sortable => Utils.ToAlphaNumericString(DNS1);

        public string DNS2
        {
            get
            {
                return _DNS2;
            }
            set
            {
                if (_DNS2 == value)
                {
                    return;
                }

                _DNS2 = value;
                IsDNS2Valid = (value == "" || value.IsValidIP());

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DNS2)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDNS2Changed)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        /// <summary>
        /// Validity accepts three forms: empty, anything beginning with
        /// Constants.FakeMacAddressPrefixOnvif, or a value that passes IsValidMACAddress. The
        /// prefix case is tested before the format check, so such values are accepted whatever they
        /// contain after the prefix.
        /// </summary>
        public string MACAddress
        {
            get
            {
                return _MACAddress;
            }
            set
            {
                if (_MACAddress == value)
                {
                    return;
                }

                _MACAddress = value;
                IsMACAddressValid = (_MACAddress == "" || _MACAddress.StartsWith(Constants.FakeMacAddressPrefixOnvif) || _MACAddress.IsValidMACAddress());

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MACAddress)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsMACAddressChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string DNS2Sortable => Utils.ToAlphaNumericString(DNS2);

        /// <summary>
        /// Null is a third state that the constructor produces from a dhcp argument of -1; it is
        /// compared with != in IsDHCPChanged, so null and false count as different.
        /// </summary>
        public bool? DHCP
        {
            get
            {
                return _DHCP;
            }
            set
            {
                if (_DHCP == value)
                {
                    return;
                }

                _DHCP = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DHCPStr)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DHCP)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDHCPChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string DHCPStr => DeviceToDHCPStringConverter.ConvertNullableBool(_DHCP);

        /// <summary>
        /// Each Original setter raises only the derived flags, not its own name, because the flags
        /// are what views bind to. It exits early when the value is unchanged.
        /// </summary>
        public string OriginalName
        {
            get
            {
                return _originalName;
            }
            set
            {
                if (_originalName == value)
                {
                    return;
                }

                _originalName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNameChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string OriginalIpAddress
        {
            get
            {
                return _originalIpAddress;
            }
            set
            {
                if (_originalIpAddress == value)
                {
                    return;
                }

                _originalIpAddress = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsIpAddressChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string OriginalNetmask
        {
            get
            {
                return _originalNetmask;
            }
            set
            {
                if (_originalNetmask == value)
                {
                    return;
                }

                _originalNetmask = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetmaskChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string OriginalGateway
        {
            get
            {
                return _originalGateway;
            }
            set
            {
                if (_originalGateway == value)
                {
                    return;
                }

                _originalGateway = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsGatewayChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string OriginalDNS1
        {
            get
            {
                return _originalDNS1;
            }
            set
            {
                if (_originalDNS1 == value)
                {
                    return;
                }

                _originalDNS1 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDNS1Changed)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string OriginalDNS2
        {
            get
            {
                return _originalDNS2;
            }
            set
            {
                if (_originalDNS2 == value)
                {
                    return;
                }

                _originalDNS2 = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDNS2Changed)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string OriginalMACAddress
        {
            get
            {
                return _originalMACAddress;
            }
            set
            {
                if (_originalMACAddress == value)
                {
                    return;
                }

                _originalMACAddress = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsMACAddressChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public bool? OriginalDHCP
        {
            get
            {
                return _originalDHCP;
            }
            set
            {
                if (_originalDHCP == value)
                {
                    return;
                }

                _originalDHCP = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDHCPChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        public string OriginalVersion
        {
            get
            {
                return _originalVersion;
            }
            set
            {
                if (_originalVersion == value)
                {
                    return;
                }

                _originalVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVersionChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
            }
        }

        /// <summary>
        /// Replacing the original list notifies OriginalAdded, IsAddedChanged,
        /// IsChannelsAddedChanged and IsModified. Update does not set this list.
        /// </summary>
        public List<int> OriginalChannelsAdded
        {
            get
            {
                return _originalChannelsAdded;
            }
            set
            {
                _originalChannelsAdded = value;

                RaisePropertyChanged_OriginalAdded();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChannelsAddedChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetworkConfigurationChanged)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OriginalAdded)));
            }
        }

        public string CcmMacAddress { get; }

        /// <summary>
        /// Starts at -1 and can be set only from within this assembly.
        /// </summary>
        public int OnvifPort { get; internal set; } = -1;

        /// <summary>
        /// Each IsXChanged compares the current value with its original using ordinal string
        /// equality, so a difference in case or whitespace counts as a change.
        /// </summary>
        public bool IsNameChanged
        {
            get
            {
                return Name != _originalName;
            }
        }

        public bool IsIpAddressChanged
        {
            get
            {
                return IpAddress != _originalIpAddress;
            }
        }

        public bool IsNetmaskChanged
        {
            get
            {
                return Netmask != _originalNetmask;
            }
        }

        public bool IsGatewayChanged
        {
            get
            {
                return Gateway != _originalGateway;
            }
        }

        public bool IsDNS1Changed
        {
            get
            {
                return DNS1 != _originalDNS1;
            }
        }

        public bool IsDNS2Changed
        {
            get
            {
                return DNS2 != _originalDNS2;
            }
        }

        public bool IsMACAddressChanged
        {
            get
            {
                return MACAddress != _originalMACAddress;
            }
        }

        public bool IsDHCPChanged
        {
            get
            {
                return DHCP != _originalDHCP;
            }
        }

        /// <summary>
        /// Reads the OriginalVersion property, while the other IsXChanged properties read the
        /// backing fields; both return the same value.
        /// </summary>
        public bool IsVersionChanged
        {
            get
            {
                return Version != OriginalVersion;
            }
        }

        /// <summary>
        /// Covers name, DHCP and the addressing fields only; version and channel changes are not
        /// part of it.
        /// </summary>
        public bool IsNetworkConfigurationChanged
        {
            get
            {
                return IsNameChanged || IsDHCPChanged || IsIpAddressChanged || IsNetmaskChanged || IsGatewayChanged || IsDNS1Changed || IsDNS2Changed || IsMACAddressChanged;
            }
        }

        public bool IsFirmwareFileSelected
        {
            get
            {
                return !String.IsNullOrEmpty(FirmwareFilePath);
            }
        }

        /// <summary>
        /// Sorts both lists before comparing, so order does not matter: [2,1] against [1,2] is
        /// unchanged. Counts do matter: [1,1] against [1] is changed.
        /// </summary>
        public bool IsChannelsAddedChanged
        {
            get
            {
                return !(ChannelsAdded.OrderBy(x => x).SequenceEqual(OriginalChannelsAdded.OrderBy(x => x)));
            }
        }

        /// <summary>
        /// Rolls up the three kinds of pending work: a firmware file to send, network edits, and
        /// channel changes. Setters of every input raise it so views can refresh.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return IsFirmwareFileSelected || IsNetworkConfigurationChanged || IsChannelsAddedChanged;
            }
        }

        /// <summary>
        /// Calls the IsNameValid extension on this device on each read; no cached field backs it.
        /// </summary>
        public bool IsNameValid
        {
            get { return this.IsNameValid(); }
        }

        /// <summary>
        /// Raises only when the flag actually flips. The Netmask, Gateway, DNS and MAC validity
        /// setters raise on every assignment.
        /// </summary>
        public bool IsIpAddressValid
        {
            get
            {
                return _isIpAddressValid;
            }
            set
            {
                if (value != _isIpAddressValid)
                {
                    _isIpAddressValid = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsIpAddressValid)));
                }
            }
        }

        /// <summary>
        /// Set from outside this class; IsSavable reads it.
        /// </summary>
        public bool IsIpAddressDuplicated
        {
            get
            {
                return _isIpAddressDuplicated;
            }
            set
            {
                if (value != _isIpAddressDuplicated)
                {
                    _isIpAddressDuplicated = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsIpAddressDuplicated)));
                }
            }
        }

        /// <summary>
        /// Evaluated as IsValid &amp;&amp; ((!IsIpAddressChanged &amp;&amp; !IsDHCPChanged) ||
        /// !IsIpAddressDuplicated), because &amp;&amp; binds tighter than ||. For example, a valid
        /// device whose IP was edited to a duplicated address gives false, while one with an
        /// unchanged IP and DHCP is savable even if flagged as duplicated.
        /// </summary>
        public bool IsSavable
        {
            get
            {
                return IsValid && (!IsIpAddressChanged && !IsDHCPChanged || !IsIpAddressDuplicated);
            }
        }

        public bool IsNetmaskValid
        {
            get
            {
                return _isNetmaskValid;
            }
            set
            {
                _isNetmaskValid = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNetmaskValid)));
            }
        }

        public bool IsGatewayValid
        {
            get
            {
                return _isGatewayValid;
            }
            set
            {
                _isGatewayValid = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsGatewayValid)));
            }
        }

        public bool IsDNS1Valid
        {
            get
            {
                return _isDNS1Valid;
            }
            set
            {
                _isDNS1Valid = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDNS1Valid)));
            }
        }

        public bool IsDNS2Valid
        {
            get
            {
                return _isDNS2Valid;
            }
            set
            {
                _isDNS2Valid = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDNS2Valid)));
            }
        }

        public bool SupportsOnvif
        {
            get
            {
                return _SupportsOnvif;
            }
            set
            {
                _SupportsOnvif = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SupportsOnvif)));
            }
        }

        public bool IsMACAddressValid
        {
            get
            {
                return _isMACAddressValid;
            }
            set
            {
                _isMACAddressValid = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsMACAddressValid)));
            }
        }

        /// <summary>
        /// Combines the cached flags with a fresh name check. Each cached flag is updated only when
        /// its setter sees a changed value.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return IsNameValid && _isIpAddressValid && _isNetmaskValid && _isGatewayValid && _isDNS1Valid && _isDNS2Valid && _isMACAddressValid;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Starts as an empty list and has a private setter, so the list reference is replaced only
        /// from within this class.
        /// </summary>
        public List<OperationType> CompletedOperations
        {
            get;
            private set;
        } = new List<OperationType>();

        /// <summary>
        /// Originals are assigned to the backing fields first and the current values are then set
        /// through the property setters. Each IsXChanged is therefore false afterwards, while the
        /// setters still compute the validity flags.
        /// </summary>
        public Device(
            string vendorName, string displayVendorName, string modelName, string defaultUsername, string defaultPassword,
            int modelID, int subModelID, string serialNumber, string macAddress, string version,
            int deviceClass, string deviceName, string discoveryProtocol, int canSetNetwork, int sigPort, int stationID,
            int dhcp, string ip, string netmask, string gateway, string dns1, string dns2, int videoSources,
            bool canSendBlink, string setupPage, bool setupIsHttps, bool proxyHas2Port, bool canSendFw, bool hasSetup,
            bool canSetDns1, bool canSetDns2, int maxNameLength, bool canSetMACAddress)
        {
            // Keeps the unformatted MAC as passed in, before formatting replaces the local value.
            CcmMacAddress = macAddress;
            // A device counts as ONVIF here when its raw MAC equals its serial number. The serial
            // is then replaced with the formatted MAC, so the two stay equal after formatting.
            var isOnvif = macAddress == serialNumber;
            macAddress = Utils.FormatMacAddress(macAddress);

            if (isOnvif)
            {
                serialNumber = macAddress;
            }

            _originalName = deviceName;
            _originalIpAddress = ip;
            _originalNetmask = netmask;
            _originalGateway = gateway;
            _originalDNS1 = dns1;
            _originalDNS2 = dns2;
            // The integer dhcp code maps as -1 to null (unknown), any positive value to true, and
            // 0 or other negatives to false. For example, -1 gives null, 1 gives true and 0 gives
            // false.
            _originalDHCP = dhcp == -1 ? (bool?) null : (dhcp > 0);
            _originalVersion = version;
            _originalMACAddress = macAddress;

            Brand = vendorName;
            DisplayBrand = displayVendorName;
            Model = modelName;
            DefaultUsername = defaultUsername;
            DefaultPassword = defaultPassword;
            ModelID = modelID;
            SubModelID = subModelID;
            SerialNumber = serialNumber;
            // Setting MACAddress through the property computes IsMACAddressValid; the original was
            // already set to the same formatted value, so IsMACAddressChanged starts false.
            MACAddress = macAddress;
            Version = version;
            DeviceClass = (DeviceClass)deviceClass;
            Name = deviceName;
            DiscoveryProtocol = discoveryProtocol;
            // One integer encodes two capabilities: 0 or less allows neither, 1 allows network
            // settings only, and 2 or more also allows DHCP.
            CanSetNetwork = canSetNetwork > 0;
            CanSetDHCP = canSetNetwork > 1;
            SigPort = sigPort;
            StationID = stationID;
            DHCP = dhcp == -1 ? (bool?) null : (dhcp > 0);
            IpAddress = ip;
            Netmask = netmask;
            Gateway = gateway;
            DNS1 = dns1;
            DNS2 = dns2;
            // Clamped to at least one source, so 0 or a negative count becomes 1. Added and
            // AddedStr then always have a positive total to compare against.
            VideoSources = videoSources > 1 ? videoSources : 1;
            CanSendBlink = canSendBlink;
            SetupPage = setupPage;
            SetupIsHttps = setupIsHttps;
            ProxyHas2Port = proxyHas2Port;
            CanSendFw = canSendFw;
            HasSetup = hasSetup;
            CanSetDns1 = canSetDns1;
            CanSetDns2 = canSetDns2;
            CanSetMACAddress = canSetMACAddress;
            MaxNameLength = maxNameLength;

            // An exact, case-sensitive match on the discovery protocol text; other values leave
            // SupportsOnvif false.
            if (DiscoveryProtocol == "WS-Discovery")
            {
                SupportsOnvif = true;
            }
        }

        public void Update(Device d)
        {
            if (!IsNameChanged)
            {
                Name = d.Name;
            }

            if (!IsIpAddressChanged)
            {
                IpAddress = d.IpAddress;
            }

            if (!IsNetmaskChanged)
            {
                Netmask = d.Netmask;
            }

            if (!IsGatewayChanged)
            {
                Gateway = d.Gateway;
            }

            if (!IsDNS1Changed)
            {
                DNS1 = d.DNS1;
            }

            if (!IsDNS2Changed)
            {
                DNS2 = d.DNS2;
            }

            if (!IsDHCPChanged)
            {
                DHCP = d.DHCP;
            }

            if (!IsVersionChanged)
            {
                Version = d.Version;
            }

            if (!IsMACAddressChanged)
            {
                MACAddress = d.MACAddress;
            }

            // Rebases every original on the discovered values, so IsXChanged now measures pending
            // edits against what the device currently reports. Channel lists, status and firmware
            // path are left untouched.
            OriginalName = d.Name;
            OriginalIpAddress = d.IpAddress;
            OriginalNetmask = d.Netmask;
            OriginalGateway = d.Gateway;
            OriginalDNS1 = d.DNS1;
            OriginalDNS2 = d.DNS2;
            OriginalDHCP = d.DHCP;
            OriginalVersion = d.Version;
            OriginalMACAddress = d.MACAddress;
        }

        /// <summary>
        /// Returns true when any compared field of the two devices differs. It is written as the
        /// negation of an all-equal test, so each != term is negated inside. For the MAC term, this
        /// device's original is compared with d.MACAddress.
        /// </summary>
        public bool IsDifferent(Device d)
        {
            return (!(OriginalName != d.OriginalName) && !(OriginalIpAddress != d.OriginalIpAddress)
                && !(OriginalNetmask != d.OriginalNetmask) && !(OriginalGateway != d.OriginalGateway)
                && !(OriginalDNS1 != d.OriginalDNS1) && !(OriginalDNS2 != d.OriginalDNS2)
                && OriginalDHCP == d.OriginalDHCP && !(OriginalVersion != d.OriginalVersion) && OriginalMACAddress == d.MACAddress) == false;
        }

        /// <summary>
        /// Discards pending edits by copying each original back through its setter, which raises
        /// notifications and recomputes validity. Passing false keeps the current Name and MAC
        /// address. The selected firmware file is also cleared.
        /// </summary>
        public void RestoreOriginalValues(bool restoreHostNameAndMac = true)
        {
            if (restoreHostNameAndMac)
            {
                Name = _originalName;
            }

            IpAddress = _originalIpAddress;
            Netmask = _originalNetmask;
            Gateway = _originalGateway;
            DNS1 = _originalDNS1;
            DNS2 = _originalDNS2;
            DHCP = _originalDHCP;
            Version = _originalVersion;

            FirmwareFilePath = String.Empty;

            if (restoreHostNameAndMac)
            {
                MACAddress = _originalMACAddress;
            }

            // Copies the original list instead of sharing it, so later AddChannel or RemoveChannel
            // calls do not alter the snapshot that IsChannelsAddedChanged compares against.
            ChannelsAdded = new List<int>(_originalChannelsAdded);
        }

        /// <summary>
        /// Puts "?" in the current version only; OriginalVersion is unchanged, so IsVersionChanged
        /// becomes true unless the original is also "?".
        /// </summary>
        public void SetUnknownFirmwareVersion()
        {
            Version = "?";
        }

        public bool IsEncoder()
        {
            return DeviceClass == DeploymentTool.DeviceClass.Encoder;
        }

        /// <summary>
        /// Blocks a new operation while one is in progress or queued. FirmwareSent and the finished
        /// or error states are not in the list, so they allow a new operation. This list is
        /// separate from Utils.IsOperationRunning.
        /// </summary>
        public bool CanExecuteOperation()
        {
            switch (Status)
            {
                case DeviceStatus.OpeningFirmware:
                case DeviceStatus.SendingNetworkParameters:
                case DeviceStatus.SendingFirmware:
                case DeviceStatus.AddingToDvr:
                case DeviceStatus.FirmwareQueued:
                case DeviceStatus.AddToDvrQueued:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Short identification with the current IP and name, used for example in log text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("IP={0}; Name={1}", IpAddress, Name);
        }
    }
}
