/*
 * Backs the provisioning panel that acts on the devices selected in a shared DiscoveryViewModel,
 * which the constructor takes from the application's "Locator" resource. The panel offers blink,
 * configuration, revert, firmware selection and ONVIF commands, and each command's CanExecute is
 * worked out from the live selection and the current connection. Messenger messages keep the
 * connection, the ONVIF session cookie, channel checkboxes and duplicate-IP flags in step.
 * Selection changes clear the end IP address, raise change notifications and move PropertyChanged
 * subscriptions to the newly selected devices. Name validation for a single selected device is
 * reported through INotifyDataErrorInfo.
 */
using DeploymentTool.Connection;
using DeploymentTool.Localization;
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using GalaSoft.MvvmLight;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;


using Telerik.Windows.Data;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CameraConfigurators.Common;
using Utils = DeploymentTool.Utilities.Utils;
using System.Net;
using ZensaLix.DeploymentTool.UI.Theme.Icons;

namespace DeploymentTool.ViewModel
{
    public class DeviceProvisioningViewModel : ViewModelBase, INotifyDataErrorInfo
    {


        #region Private members

        /// <summary>
        /// Set through the CurrentConnection property, usually by ManageCurrentConnectionChanged;
        /// null until a connection message arrives.
        /// </summary>
        private IConnection _currentConnection;
        private string _EndIpAddress;
        private bool _isEndIpAddressValid;
        /// <summary>
        /// Owns the device lists; every selection and device property below reads through it with
        /// no null check, so the Locator resource must exist when the constructor runs.
        /// </summary>
        private DiscoveryViewModel _discoveryVm;

        #endregion

        #region Public properties
        /// <summary>
        /// The collection belongs to the discovery view model; assignments from bindings are
        /// ignored so the shared instance is never replaced.
        /// </summary>
        public ObservableCollection<Device> SelectedDevices
        {
            get { return _discoveryVm.SelectedDevices; }
            set { }
        }

        /// <summary>
        /// Same collection as SelectedDevices under a second name, so GetErrors can attach
        /// name-validation errors to a binding of its own.
        /// </summary>
        public ObservableCollection<Device> SelectedDevicesForName
        {
            get { return _discoveryVm.SelectedDevices; }
            set { }
        }


        public bool MacAddressEditable
        {
            get { return CommandLineArgumentsHelper.FullControl; }
        }

        public ObservableCollection<Device> Devices
        {
            get { return _discoveryVm.Devices; }
        }


        /// <summary>
        /// Setting the connection also raises DvrMode, because DvrMode is derived from the
        /// connection's information.
        /// </summary>
        public IConnection CurrentConnection
        {
            get { return _currentConnection; }
            set
            {
                _currentConnection = value;
                RaisePropertyChanged(nameof(DvrMode));
                RaisePropertyChanged(nameof(CurrentConnection));
            }

        }

        /// <summary>
        /// True only when a connection exists and its Information.CanAddCameras is exactly true;
        /// StartOnvif then routes device traffic through the connection's proxy.
        /// </summary>
        public bool DvrMode
        {
            get
            {
                return CurrentConnection?.Information.CanAddCameras == true;
            }
        }

        /// <summary>
        /// A change of value re-validates the address with Utils.IsValidIP before notifying;
        /// assigning the same value does nothing, so IsEndIpAddressValid is not recomputed.
        /// </summary>
        public string EndIpAddress
        {
            get { return _EndIpAddress; }
            set
            {
                if (value != _EndIpAddress)
                {
                    _EndIpAddress = value;
                    IsEndIpAddressValid = Utils.IsValidIP(value);
                    RaisePropertyChanged("EndIpAddress");
                }
            }
        }






        public bool IsEndIpAddressValid
        {
            get { return _isEndIpAddressValid; }
            set
            {
                if (value != _isEndIpAddressValid)
                {
                    _isEndIpAddressValid = value;
                    RaisePropertyChanged(nameof(IsEndIpAddressValid));
                }
            }
        }

        /// <summary>
        /// Checked in order: an empty selection is idle, any running operation is busy, and
        /// otherwise the selection is idle only if every device can execute an operation. Example:
        /// two devices with nothing running, one of which cannot execute, fall through to the last
        /// branch and give TRUE (2).
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if (SelectedDevices == null || !SelectedDevices.Any())
                {
                    Utils.WriteToOutputWindow("DeviceProvisioningViewModel", "IsBusy", $"IsBusy = FALSE");
                    return false;
                }
                else if(SelectedDevices.Any(d=>d.IsOperationRunning))
                {
                    Utils.WriteToOutputWindow("DeviceProvisioningViewModel", "IsBusy", $"IsBusy = TRUE (1)");
                    return true;

                }
                else if(SelectedDevices.All(d=>d.CanExecuteOperation()))
                {
                    Utils.WriteToOutputWindow("DeviceProvisioningViewModel", "IsBusy", $"IsBusy = FALSE");
                    return false;
                }
                else
                {
                    Utils.WriteToOutputWindow("DeviceProvisioningViewModel", "IsBusy", $"IsBusy = TRUE (2)");
                    return true;
                }
            }
        }






        #endregion

        #region Commands

        public RelayCommand BlinkCommand { get; private set; }
        public RelayCommand ConfigCommand { get; private set; }
        public RelayCommand RevertSelectedDevicesCommand { get; private set; }
        public RelayCommand SelectFirmwareCommand { get; private set; }
        public RelayCommand StartOnvifCommand { get; private set; }

        #endregion

        public DeviceProvisioningViewModel()
        {

            // If the resource is missing, locator is null and _discoveryVm stays null, so the next
            // line fails.
            ViewModelLocator locator = (ViewModelLocator)Application.Current.TryFindResource("Locator");
            _discoveryVm = locator?.DiscoveryViewModel;

            // The handler is attached to the discovery view model's collection object itself, so
            // it follows in-place changes to the selection but not a replacement of the
            // collection.
            SelectedDevices.CollectionChanged += SelectedDevices_CollectionChanged;

            ConfigCommand = new RelayCommand(Config, CanConfig);
            RevertSelectedDevicesCommand = new RelayCommand(RevertSelectedDevices, CanRevertSelectedDevices);
            BlinkCommand = new RelayCommand(Blink, CanBlink);
            SelectFirmwareCommand = new RelayCommand(SelectFirmware, CanSelectFirmware);
            StartOnvifCommand = new RelayCommand(StartOnvif, CanStartOnvif);



            // Registration uses Messenger.Default with this instance as recipient, so handlers run
            // for as long as the registration stays in place.
            Messenger.Default.Register<CurrentConnectionChangedMessage>(this, ManageCurrentConnectionChanged);
            Messenger.Default.Register<SelectedDevicesChangedMessage>(this, ManageSelectedDeviceChangedMessage);
            Messenger.Default.Register<UpdateDuplicatedIpMessage>(this, ManageUpdateDuplicatedIpMessage);
            Messenger.Default.Register<AddDeviceCheckedMessage>(this, ManageAddDeviceCheckedMessage);
             Messenger.Default.Register<OnvifDevicesMessage>(this, ManageOnvifDevicesMessage);

        }
        /// <summary>
        /// Starts as an empty message so StartOnvif has an object to read the cookie from before
        /// any OnvifDevicesMessage arrives.
        /// </summary>
        private OnvifDevicesMessage LastOnvifDevicesMessage = new OnvifDevicesMessage();
        // The message handler replaces LastOnvifDevicesMessage, so both sides lock this object.
        private readonly object LastOnvifDevicesMessageLock = new object();
        private void ManageOnvifDevicesMessage(OnvifDevicesMessage obj)
        {
            lock (LastOnvifDevicesMessageLock)
            {
                LastOnvifDevicesMessage = obj;
            }
        }

        /// <summary>
        /// A null IsChecked is treated as no decision and changes nothing.
        /// </summary>
        private void ManageAddDeviceCheckedMessage(AddDeviceCheckedMessage obj)
        {
            if (!obj.IsChecked.HasValue)
                return;

            // Encoders are skipped, and the devices after one are still changed.
            foreach (var d in SelectedDevices)
            {
                if (d.IsEncoder())
                    continue;

                // True adds the default camera channel to each non-encoder device and false
                // removes it.
                if (obj.IsChecked.Value)
                    d.AddDefaultCameraChannel();
                else
                    d.RemoveDefaultCameraChannel();


                // A message is sent for each device and notifications are raised on each pass, not
                // once after the loop.
                Messenger.Default.Send(new ChannelsAddedChangedMessage(d));

                RaiseSelectedDevicesChanged();
            }
        }

        /// <summary>
        /// Snapshot of the last selection, kept so handlers can be detached from devices that have
        /// since left the live collection.
        /// </summary>
        private List<Device> OldSelectedDevices;

        void SelectedDevices_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RaiseSelectedDevicesChanged();

            // Any change of selection clears the end address, which also marks it invalid through
            // the EndIpAddress setter.
            EndIpAddress = "";


            // Detaching from the old snapshot before attaching to the current selection keeps a
            // device that stays selected from getting two subscriptions.
            if (OldSelectedDevices != null)
                foreach (var d in OldSelectedDevices)
                    d.PropertyChanged -= Device_PropertyChanged;

            foreach (var dev in SelectedDevices)
                dev.PropertyChanged += Device_PropertyChanged;

            // Copied with ToList, because the live collection would already show the change by the
            // time the next event arrives.
            OldSelectedDevices = SelectedDevices.ToList();
        }

        void Device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SupportsOnvif affects a command here, since CanStartOnvif filters on it; the
            // refresh is queued on the application dispatcher.
            if (e.PropertyName == nameof(Device.SupportsOnvif))
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => { StartOnvifCommand.RaiseCanExecuteChanged(); }));

        }
        #region Message handlers

        private void ManageCurrentConnectionChanged(CurrentConnectionChangedMessage obj)
        {
            CurrentConnection = obj.CurrentConnection;
        }

        private void ManageSelectedDeviceChangedMessage(SelectedDevicesChangedMessage obj)
        {

            RaiseSelectedDevicesChanged();
        }

        private void ManageUpdateDuplicatedIpMessage(UpdateDuplicatedIpMessage obj)
        {
            MarkAllDuplicatedIp();
        }

        #endregion

        #region Commands methods

        /// <summary>
        /// Connected only when a connection exists and reports IsConnected.
        /// </summary>
        private bool Connected()
        {
            return CurrentConnection != null && CurrentConnection.IsConnected();
        }

        /// <summary>
        /// Enabled when connected and at least one selected device can blink; devices that cannot
        /// are filtered out later in Blink.
        /// </summary>
        private bool CanBlink()
        {
            if (!Connected())
                return false;

            if (SelectedDevices != null)
                return SelectedDevices.Any(d => d.CanSendBlink);

            return false;
        }

        private void Blink()
        {

            if (CurrentConnection == null)
                return;

            if (SelectedDevices == null || SelectedDevices.Count == 0)
                return;

            // When part of the selection cannot blink, the user must confirm; a dismissed dialog
            // (null) counts as a cancel, the same as No.
            if (SelectedDevices.Any(d => !d.CanSendBlink))
            {
                var devicesNotBlinkable = SelectedDevices.Where(d => !d.CanSendBlink);
                bool? result;
                PopupHelper.ShowConfirmDialog(Strings.Warning, string.Format(Strings.Blink_SomeDeviceCannotBlink, devicesNotBlinkable.GetDevicesDescription(",")), out result, new ZensaLix.DeploymentTool.UI.Theme.Icons.IconStatus() { State = IconStates.Warning });
                if (!result.HasValue || !result.Value)
                    return;
            }

            // Only blinkable devices are sent. The continuation does not run on the UI thread, so
            // the alert is queued on the dispatcher.
            CurrentConnection.SendBlinkCommand(SelectedDevices.Where(d => d.CanSendBlink).ToList()).ContinueWith(blinkTask =>
            {
                if (blinkTask.Result == true)
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        PopupHelper.ShowAlertDialog(Strings.Error, Strings.Blink_ErrorMessage, Application.Current.MainWindow);
                    }));
                }
            });
        }

        /// <summary>
        /// Enabled for exactly one selected device that has a setup page.
        /// </summary>
        private bool CanConfig()
        {
            return SelectedDevices.Count() == 1 && SelectedDevices.First().HasSetup;
        }

        private void Config()
        {
            if (SelectedDevices.Count == 1)
                Messenger.Default.Send(new OpenConfigMessage(SelectedDevices.First()));
        }


        /// <summary>
        /// Builds one DeviceConfiguration for each credential the user supplies, for selected
        /// devices that support ONVIF and have a valid IP, then opens a single OnvifWindow for all
        /// of them with the last received cookie.
        /// </summary>
        private void StartOnvif()
        {
            var deviceConfigs = new List<DeviceConfiguration>();
            CookieContainer cookie;
            // The cookie is read under the same lock the message handler uses.
            lock (LastOnvifDevicesMessageLock)
            {
                cookie = LastOnvifDevicesMessage.Cookie;
            }

            List<DeviceCredentials> creds;
            // When the credentials prompt returns false, no configurations are built and the
            // window is not opened.
            if (DeviceExtensions.TryGetDevicesCredentials(SelectedDevices.Where(d => d.SupportsOnvif && d.IsIpAddressValid).Cast<IDevice>().ToList(), Application.Current.MainWindow, out creds))
            {
                foreach (var c in creds)
                {
                    var dev = c.Device as Device;
                    // A missing or non-positive ONVIF port falls back to 80; with OnvifPort 0 the
                    // address ends in ":80".
                    var port = dev.OnvifPort <= 0 ? "80" : dev.OnvifPort.ToString();
                    var deviceConfig = new DeviceConfiguration
                    {
                        DeviceName = dev.Name,
                        Password = c.Password,
                        Username = c.Username,
                    };

                    // Without DVR mode the device is addressed directly at OriginalIpAddress:port.
                    // In DVR mode the same host and port are wrapped in an https proxy URL on the
                    // connection's IpAddress, and ResolveProxyURL is set to match.
                    if (!DvrMode)
                    {
                        deviceConfig.Address = dev.OriginalIpAddress + ":" + port;
                    }
                    else
                    {
                        deviceConfig.ProxyURL = "https://" + CurrentConnection.IpAddress + "/proxy?address=http://" + dev.OriginalIpAddress + ":" + port + "/";
                    }
                    deviceConfig.ResolveProxyURL = DvrMode;
                    // The command-line timeout overrides the configuration's default only when it
                    // is positive.
                    if (CommandLineArgumentsHelper.OnvifTimeout > 0)
                        deviceConfig.ConnectionTimeoutSecs = CommandLineArgumentsHelper.OnvifTimeout;
                    deviceConfigs.Add(deviceConfig);
                }
            }
            if (deviceConfigs.Any())
            {
                var w = new OnvifWindow();
                w.SetParameters(deviceConfigs, cookie);
                w.Load();
            }
        }

        private bool CanStartOnvif()
        {
            if (!Connected())
                return false;


            return SelectedDevices.Any(e => e.SupportsOnvif && e.IsIpAddressValid);
        }

        /// <summary>
        /// Enabled when at least one selected device accepts firmware and is not busy, matching the
        /// filter Blink-style confirmation uses in SelectFirmware.
        /// </summary>
        private bool CanSelectFirmware()
        {
            if (SelectedDevices.Any(d => d.CanSendFw && !d.IsOperationRunning))
                return true;

            return false;
        }

        /// <summary>
        /// Firmware selection runs in stages: split the selection into updatable and not updatable,
        /// pick and check a file, analyse zip packages, drop devices already on the package version
        /// or not compatible, then record the file path and target version on the devices that
        /// remain.
        /// </summary>
        private async void SelectFirmware()
        {
            if (SelectedDevices.Count <= 0)
                return;
            TaskScheduler uiSync = TaskScheduler.FromCurrentSynchronizationContext();

            List<Device> devicesToUpgrade;
            // A device is left out when it cannot take firmware or already has an operation
            // running; the user confirms before continuing with the rest.
            if (SelectedDevices.Any(d => !d.CanSendFw || d.IsOperationRunning))
            {
                var devicesNotFwUpdatable = SelectedDevices.Where(d => !d.CanSendFw || d.IsOperationRunning);
                devicesToUpgrade = SelectedDevices.Where(d => d.CanSendFw && !d.IsOperationRunning).ToList();

                bool? result;
                PopupHelper.ShowConfirmDialog(Strings.Warning,
                    string.Format(Strings.FwUpgrade_SomeDeviceCannotBeUpdated, devicesNotFwUpdatable.GetDevicesDescription(",")),
                    out result, new ZensaLix.DeploymentTool.UI.Theme.Icons.IconStatus() { State = IconStates.Warning });
                if (!result.HasValue || !result.Value)
                    return;
            }
            else
            {
                devicesToUpgrade = SelectedDevices.ToList();
            }

            if (devicesToUpgrade.Count <= 0)
                return;

            //must be observable to update the statuses!
            ObservableCollection<Device> devicesForUpgrade = new ObservableCollection<Device>();
            devicesToUpgrade.ForEach(d => devicesForUpgrade.Add(d));

            string firmwarePath;
            bool filePathValid, isZipFile;
            // False means the file dialog produced no file, and the command ends silently.
            if (!Utils.TrySelectFirmwareFile(out firmwarePath, out filePathValid, out isZipFile))
                return;


            if (!filePathValid)
            {
                PopupHelper.ShowAlertDialog(Strings.Error, Strings.FirmwareFileNotValid, Application.Current.MainWindow);
                return;
            }
            // Every candidate shows OpeningFirmware while the package is analysed, and is reset to
            // None afterwards whatever the outcome.
            devicesForUpgrade.ToList().ForEach(d => d.SetStatus(DeviceStatus.OpeningFirmware));

            // Non-zip files are used as they are; a zip is replaced by the descriptor from
            // AnalyzeFirmwarePackage, and a null descriptor is reported as an invalid file.
            var descriptor = new Utils.UpgradeFileDescriptor() { UpgradeFileName = firmwarePath };
            if (isZipFile)
            {
                descriptor = await Utils.AnalyzeFirmwarePackage(firmwarePath);
            }
            else
            {
                descriptor.IsZipFileFormat = false;
            }
            devicesForUpgrade.ToList().ForEach(d => d.SetStatus(DeviceStatus.None));

            if (descriptor == null)
            {
                PopupHelper.ShowAlertDialog(Strings.Error, Strings.FwUpgradeError_InvalidFile, Application.Current.MainWindow);
                return;
            }
            var version = descriptor.Version;
            var fileName = descriptor.UpgradeFileName;
            long fileSize;
            string error;
            // The size check runs on the descriptor's UpgradeFileName, which for a zip is the name
            // the analysis returned.
            if (!Utils.GetFileSize(fileName, out fileSize, out error))
            {
                PopupHelper.ShowAlertDialog(Strings.Error, error, Application.Current.MainWindow);
                return;
            }

            if (descriptor.IsZipFileFormat)
            {

                // Versions are compared as strings against each device's OriginalVersion. Example:
                // with three candidates and one already on the package version, the user is asked
                // about the other two and the list narrows to them; with all three matching, a
                // warning is shown and nothing is changed.
                if (!String.IsNullOrEmpty(version))
                {
                    var devicesAlreadyUpdated = devicesToUpgrade.Where(d => d.OriginalVersion.ToString() == version);
                    if (devicesAlreadyUpdated.Any())
                    {
                        //all selected devices are already updated
                        if (devicesAlreadyUpdated.Count() == devicesToUpgrade.Count)
                        {
                            if (devicesAlreadyUpdated.Count() == 1)
                                PopupHelper.ShowWarningDialog(Strings.Warning, Strings.FwUpgrade_DeviceAlreadyUpdated, Application.Current.MainWindow);
                            else
                                PopupHelper.ShowWarningDialog(Strings.Warning, Strings.FwUpgrade_AllDevicesAlreadyUpdated, Application.Current.MainWindow);

                            return;
                        }

                        var devicesWithDifferentVersion = devicesToUpgrade.Except(devicesAlreadyUpdated);
                        bool? result;
                        PopupHelper.ShowConfirmDialog(Strings.Warning,
                            string.Format(Strings.FwUpgrade_SomeDevicesAlreadyUpdated, devicesWithDifferentVersion.GetDevicesDescription(",")),
                            out result, new ZensaLix.DeploymentTool.UI.Theme.Icons.IconStatus() { State = IconStates.Warning });
                        if (!result.HasValue || !result.Value)
                            return;
                        else
                            devicesToUpgrade = devicesWithDifferentVersion.ToList();
                    }
                }

                // A Ccm descriptor takes precedence; the Idcp check runs only when Ccm is null.
                if (descriptor.Ccm != null)
                {
                    if (devicesToUpgrade.Any(s=>!descriptor.Ccm.IsCompatible(s)))
                    {
                        // devicesNotCompatible is built from the list before it is narrowed on the
                        // next line, so it still names the removed devices in the confirmation.
                        var devicesNotCompatible = devicesToUpgrade.Where(d => !descriptor.Ccm.IsCompatible(d));
                        devicesToUpgrade = devicesToUpgrade.Where(d => descriptor.Ccm.IsCompatible(d)).ToList();
                        if (devicesToUpgrade.Count() == 0)
                        {
                            PopupHelper.ShowAlertDialog(Strings.Error, Strings.FwUpgrade_NoSelectedDevicesCompatible, Application.Current.MainWindow);
                            return;
                        }
                        if (devicesNotCompatible.Count() > 0)
                        {
                            bool? result;
                            PopupHelper.ShowConfirmDialog(Strings.Warning, string.Format(Strings.FwUpgrade_SomeDevicesNotCompatible, devicesNotCompatible.GetDevicesDescription(",")), out result, new ZensaLix.DeploymentTool.UI.Theme.Icons.IconStatus() { State = IconStates.Warning });
                            if (!result.HasValue || !result.Value)
                                return;
                        }
                    }
                }
                else if (descriptor.Idcp != null)
                {
                    var idcpModel = descriptor.Idcp.Model;
                    var idcpType = descriptor.Idcp.Type;
                    // Idcp compatibility needs both ModelID equal to the package model and
                    // SubModelID equal to its type.
                    if (devicesToUpgrade.Any(s => s.ModelID != idcpModel || s.SubModelID != idcpType))
                    {
                        var devicesNotCompatible = devicesToUpgrade.Where(d => d.ModelID != idcpModel || d.SubModelID != idcpType);
                        devicesToUpgrade = devicesToUpgrade.Where(d => d.ModelID == idcpModel && d.SubModelID == idcpType).ToList();
                        if (devicesToUpgrade.Count() == 0)
                        {
                            PopupHelper.ShowAlertDialog(Strings.Error, Strings.FwUpgrade_NoSelectedDevicesCompatible, Application.Current.MainWindow);
                            return;
                        }
                        if (devicesNotCompatible.Count() > 0)
                        {
                            bool? result;
                            PopupHelper.ShowConfirmDialog(Strings.Warning, string.Format(Strings.FwUpgrade_SomeDevicesNotCompatible, devicesNotCompatible.GetDevicesDescription(",")), out result, new ZensaLix.DeploymentTool.UI.Theme.Icons.IconStatus() { State = IconStates.Warning });
                            if (!result.HasValue || !result.Value)
                                return;
                        }
                    }
                }
            }


            foreach (var dev in devicesToUpgrade)
            {
                dev.FirmwareFilePath = fileName;
                // With no version in the descriptor, the device is marked as having an unknown
                // firmware version instead of being given one.
                if (version == null)
                    dev.SetUnknownFirmwareVersion();
                else
                    dev.Version = version;
            }

            RaisePropertyChanged(nameof(SelectedDevices));

            // The discovery view model refreshes its bindings so the new firmware path and version
            // appear in its lists.
            _discoveryVm.RefreshBindings();

        }

        /// <summary>
        /// Enabled while any selected device has pending changes.
        /// </summary>
        private bool CanRevertSelectedDevices()
        {
            return SelectedDevices.GetDevicesWithPendingChanges().Any();
        }

        private void RevertSelectedDevices()
        {
            foreach (var device in SelectedDevices.GetDevicesWithPendingChanges())
            {
                device.RestoreOriginalValues(true);
            }

            // Duplicate flags are recomputed across all devices, because restored IP or DHCP
            // values can create or clear duplicates.
            MarkAllDuplicatedIp();

            EndIpAddress = String.Empty;
            RaiseSelectedDevicesChanged();
            Messenger.Default.Send(new RefreshChannelsAddedTreeMessage(SelectedDevices));
        }

        #endregion

        /// <summary>
        /// Errors are reported only for SelectedDevicesForName and only when exactly one device is
        /// selected. The checks run in order empty, too long, then illegal characters, and the
        /// first match gives the single message; an invalid name that fits none of them gives null.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (propertyName == nameof(SelectedDevicesForName))
            {
                if (SelectedDevices.Count != 1 || SelectedDevices.First().IsNameValid())
                    return null; //no errors


                if (SelectedDevices.First().IsNameEmpty())
                    return new List<string>() { Strings.Empty };

                if (SelectedDevices.First().IsNameLong())
                    return new List<string>() { string.Format(Strings.Max_n_characters, SelectedDevices.First().MaxNameLength) };

                if (SelectedDevices.First().IsNameIllegal())
                    return new List<string>() { Strings.Invalid_characters };
            }

            return null;
        }

        /// <summary>
        /// Notifies both names of the selection and re-checks the ONVIF command, the one command
        /// whose CanExecute is refreshed here.
        /// </summary>
        private void RaiseSelectedDevicesChanged()
        {

            RaisePropertyChanged(nameof(SelectedDevicesForName));
            RaisePropertyChanged(nameof(SelectedDevices));
            StartOnvifCommand.RaiseCanExecuteChanged();
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Kept in line with GetErrors: true only for a single selected device with an invalid
        /// name.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return (SelectedDevices.Count == 1 && !SelectedDevices.First().IsNameValid());
            }
        }

        /// <summary>
        /// Compares every device with every other, so the cost grows with the square of the device
        /// count. A device is flagged when another device has the same IpAddress, unless either
        /// device in the pair has DHCP true with IsDHCPChanged; those pairs never count as
        /// duplicates.
        /// </summary>
        private void MarkAllDuplicatedIp()
        {
            foreach (Device device in Devices)
            {
                device.IsIpAddressDuplicated = Devices.Any(e => e != device && e.IpAddress == device.IpAddress && !(e.DHCP == true && e.IsDHCPChanged) &&
                                                                    !(device.DHCP == true && device.IsDHCPChanged));
            }
        }

        /// <summary>
        /// Reading IsBusy for the log message also writes its own trace, before the property
        /// notifications go out.
        /// </summary>
        internal void RefreshBindings()
        {
            Utils.WriteToOutputWindow("DeviceProvisioningViewModel", "RefreshBusyState", $"refresh... IsBusy? {IsBusy}");
            RaisePropertyChanged(nameof(IsBusy));
            RaisePropertyChanged(nameof(SelectedDevices));
        }
    }
}
