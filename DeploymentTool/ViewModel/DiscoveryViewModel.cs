/*
 * Backs a device discovery screen. It tracks the current recorder connection, the discovered
 * devices, the devices the user has selected (each wrapped in a DeviceViewModel in DevicesVM), and
 * a three-state header checkbox that summarizes channel and device selection. State arrives
 * through Messenger messages and the CurrentConnection property. Most grid commands only broadcast
 * a StringMessage for other listeners to act on, and Connected() gates whether they can run. Save
 * splits devices with pending changes into groups, asks for credentials, and queues a
 * SaveOperation per device in OperationsManager. OpenConfig downloads and launches a device setup
 * app while the busy indicator is shown.
 */
using DeploymentTool.Connection;
using DeploymentTool.Localization;
using DeploymentTool.Messages;
using DeploymentTool.Operations;
using DeploymentTool.Utilities;
using DeploymentTool.ViewModel.AddDevices;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using ZensaLix.DeploymentTool.UI.Theme.Icons;
using Telerik.Windows.Controls;
using System.Security.AccessControl;
using ZensaLix.Utilities;

namespace DeploymentTool.ViewModel
{
    public class DiscoveryViewModel : ViewModelBase
    {
        /// <summary>
        /// Set by OpenConfig and StartingApp while a setup app is downloading or launching.
        /// </summary>
        private string _BusyText = "";
        /// <summary>
        /// Text shown in busy indicator
        /// </summary>
        public string BusyText
        {
            get { return _BusyText; }
            set
            {
                _BusyText = value;
                RaisePropertyChanged("BusyText");
            }
        }

        /// <summary>
        /// Read by CanClearFilter and CanClearFilters, so an empty or null value disables
        /// ClearFilterCommand.
        /// </summary>
        private string _filterText = string.Empty;

        #region Public Properties

        #region Device grid related

        ObservableCollection<Device> _Devices = new ObservableCollection<Device>();
        public ObservableCollection<Device> Devices
        {
            get { return _Devices; }
            set
            {
                _Devices = value;
                RaisePropertyChanged("Devices");
            }
        }

        /// <summary>
        /// CanClearFilters reads Grid.FilterDescriptors once a connection exists, so the view must
        /// assign this before that check runs while connected.
        /// </summary>
        public RadGridView Grid { get; set; }

        /// <summary>
        /// The constructor subscribes to this instance's CollectionChanged, which keeps DevicesVM
        /// mirrored to it.
        /// </summary>
        ObservableCollection<Device> _SelectedDevices = new ObservableCollection<Device>();
        public ObservableCollection<Device> SelectedDevices
        {
            get
            {
                return _SelectedDevices;
            }
            private set
            {
                _SelectedDevices = value;
            }
        }

        /// <summary>
        /// Holds one DeviceViewModel per selected device; rebuilt from SelectedDevices changes and
        /// from RefreshChannelsAddedTreeMessage.
        /// </summary>
        ObservableCollection<DeviceViewModel> _DevicesVM = new ObservableCollection<DeviceViewModel>();

        private bool _searching;

        public bool Searching
        {
            get { return _searching; }
            set
            {
                _searching = value;
                RaisePropertyChanged("Searching");
            }
        }
        /// <summary>
        /// Three-state: false is none selected, true is all selected, null is partial.
        /// UpdateHeaderCheckboxBackValue writes this field directly so the setter's push to devices
        /// does not run.
        /// </summary>
        Nullable<bool> _isHeaderCheckboxChecked = false;
        #endregion

        private bool _IsBusy;
        /// <summary>
        /// Used to show busy indicator
        /// </summary>
        public bool IsBusy
        {
            get { return _IsBusy; }
            set
            {
                _IsBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        /// <summary>
        /// Gets / Sets filter text.
        /// </summary>
        public string FilterText
        {
            get
            {
                return _filterText;
            }
            set
            {
                _filterText = value;
                RaisePropertyChanged("FilterText");
            }
        }

        /// <summary>
        /// Gets the name of Device or text "multiple names"
        /// </summary>
        public string SelectedDeviceName
        {
            get
            {
                // Zero selected gives NoDevicesSelected, one gives that device's Name, and two or
                // more give Multiple_names.
                if (SelectedDevices == null || SelectedDevices.Count == 0)
                {
                    return Strings.NoDevicesSelected;
                }
                return SelectedDevices.Count == 1 ? SelectedDevices[0].Name : Strings.Multiple_names;
            }

        }

        private IConnection _currentConnection;
        public IConnection CurrentConnection
        {
            get
            {
                return _currentConnection;
            }
            set
            {
                // Detaches from the old connection first so its later property changes no longer
                // reach this view model.
                if (_currentConnection != null)
                {
                    _currentConnection.PropertyChanged -= currentConnection_PropertyChanged;
                }
                _currentConnection = value;
                if (_currentConnection != null)
                {
                    _currentConnection.PropertyChanged += currentConnection_PropertyChanged;
                }
                // DvrMode, DvrDescription and the license text are derived from the connection, so
                // they are re-raised together with it.
                RaisePropertyChanged("CurrentConnection");
                RaisePropertyChanged("DvrMode");
                RaisePropertyChanged("DvrDescription");
                RaisePropertyChanged("DvrAvailableChannelLicensesText");
            }
        }

        public string DvrAvailableChannelLicensesText
        {
            get
            {
                // Shows 0 when there is no connection or it has no Information yet.
                int totalAvailableSlots = 0;
                if (CurrentConnection != null && CurrentConnection.Information != null)
                {
                    totalAvailableSlots = CurrentConnection.Information.TotalAvailableSlots;
                }
                return string.Format(Strings.Discovery_AvailableChannelLicenses, totalAvailableSlots);
            }
        }

        public NetworkInterfaceDescriptor SelectedNetworkInterface
        {
            get
            {
                // Reads null when there is no connection. The setter writes straight through to
                // CurrentConnection, so it needs a connection to be set.
                return CurrentConnection?.CurrentNetworkInterface;
            }
            set
            {
                CurrentConnection.CurrentNetworkInterface = value;
            }
        }

        void currentConnection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a CurrentNetworkInterface change is forwarded as SelectedNetworkInterface.
            // DvrDescription is re-raised for every connection property change.
            if (e.PropertyName.CompareTo("CurrentNetworkInterface") == 0)
            {
                RaisePropertyChanged("SelectedNetworkInterface");
            }
            RaisePropertyChanged("DvrDescription");
        }


        public bool DvrMode
        {
            get
            {
                // False when there is no connection.
                return CurrentConnection?.Information.CanAddCameras ?? false;
            }
        }

        public string DvrDescription
        {
            get
            {
                if (CurrentConnection == null)
                {
                    return "";
                }
                string address = CurrentConnection.IpAddress;
                if (address.Contains(":"))
                {
                    address = address.Split(':').First();
                }

                if (CurrentConnection.Information.DeviceName == "")
                {
                    return address;

                }
                return CurrentConnection.Information.DeviceName + " (" + address + ")";
            }
        }
        #endregion

        #region Commands

        public RelayCommand SaveCommand { get; private set; }
        public RelayCommand RefreshCommand { get; private set; }
        public RelayCommand SelectAllCommand { get; private set; }
        public RelayCommand UnselectAllCommand { get; private set; }
        public RelayCommand ClearFilterCommand { get; private set; }
        public RelayCommand ClearFiltersCommand { get; private set; }
        public RelayCommand<Device> AbortOperationCommand { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Method instantiates commands and registers to messages.
        /// </summary>
        public DiscoveryViewModel()
        {
            // Commands with a CanExecute delegate are re-queried through RaiseCanExecuteChanged or
            // CommandManager (see RefreshBindings).
            SaveCommand = new RelayCommand(Save, CanSave);
            RefreshCommand = new RelayCommand(Refresh);
            SelectAllCommand = new RelayCommand(SelectAll, CanSelectAll);
            UnselectAllCommand = new RelayCommand(UnselectAll, CanUnselectAll);
            ClearFilterCommand = new RelayCommand(ClearFilter, CanClearFilter);
            ClearFiltersCommand = new RelayCommand(ClearFilters, CanClearFilters);
            // CanAbort always returns true, so abort is offered for any device.
            AbortOperationCommand = new RelayCommand<Device>(device => Abort(device), (device) => CanAbort());

            SelectedDevices.CollectionChanged += SelectedDevices_CollectionChanged;
            Devices.CollectionChanged += Devices_CollectionChanged;

            // Each handler below runs when another component sends that message type through the
            // default Messenger.
            Messenger.Default.Register<CurrentConnectionChangedMessage>(this, ManageCurrentConnectionChanged);
            Messenger.Default.Register<DvrInformationsLoadedMessage>(this, ManageDvrInformationsLoadedMessage);

            Messenger.Default.Register<DeviceGridFilteredMessage>(this, ManageDeviceGridFilteredMessage);

            Messenger.Default.Register<SearchingChangedMessage>(this, ManageSearchingChangedMessage);
            Messenger.Default.Register<SelectedChannelsChangedMessage>(this, ManageSelectedChannelsChangedMessage);
            Messenger.Default.Register<ChannelsAddedChangedMessage>(this, ManageChannelsAddedChangedMessage);
            Messenger.Default.Register<RefreshChannelsAddedTreeMessage>(this, ManageRefreshChannelsAddedTreeMessage);

            Messenger.Default.Register<OpenConfigMessage>(this, OpenConfig);
        }


        void ManageDeviceGridFilteredMessage(DeviceGridFilteredMessage obj)
        {
            // Grid filtering can change what CanClearFilters returns, so the command state is
            // re-evaluated here.
            ClearFiltersCommand?.RaiseCanExecuteChanged();
        }


        private void ManageSearchingChangedMessage(SearchingChangedMessage obj)
        {
            Searching = obj.Searching;
        }

        private void SaveCommand_CanExecuteChanged(object sender, EventArgs e)
        {
        }
        

        void ManageDvrInformationsLoadedMessage(DvrInformationsLoadedMessage obj)
        {
            // Marks devices' channels as added from the recorder's camera list. It then sends
            // RefreshChannelsAddedTreeMessage, which this class is registered for, so DevicesVM
            // gets rebuilt from SelectedDevices.
            RaisePropertyChanged("DvrAvailableChannelLicensesText");
            Devices.SetChannelsAdded(obj.Informations.Cameras);
            Messenger.Default.Send(new RefreshChannelsAddedTreeMessage(SelectedDevices));
            // The setter also raises HeaderMessage, so the license count in the header updates.
            NumberOfAvailableLicenses = obj.Informations.TotalAvailableSlots;

        }

        bool CanUnselectAll()
        {
            // Select and unselect all are only allowed while Connected() holds.
            return Connected();
        }

        bool CanSelectAll()
        {
            return Connected();
        }

        void ManageCurrentConnectionChanged(CurrentConnectionChangedMessage obj)
        {
            CurrentConnection = obj.CurrentConnection;
        }

        #endregion

        #region Methods

        #region Grid related methods

        private void Devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged("Devices");
        }

        private void SelectedDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // ObservableCollection.Clear raises Reset with no OldItems, so the mirror has to be
            // emptied explicitly here.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                DevicesVM.Clear();
            }

            if (e.NewItems != null)
            {
                foreach (Device d in e.NewItems)
                {
                    DevicesVM.Add(new DeviceViewModel(d,true));
                }
            }
            if (e.OldItems != null)
            {
                foreach (Device d in e.OldItems)
                {
                    // Matches by Device.Equals. If no wrapper matches, null is passed to Remove
                    // and nothing is removed.
                    DeviceViewModel dm = DevicesVM.Where(dvm => dvm.Device.Equals(d)).FirstOrDefault();
                    DevicesVM.Remove(dm);
                }
            }
            // The header state is recounted before the dependent properties are raised, so
            // bindings read the new counts.
            UpdateHeaderCheckboxBackValue();
            RaisePropertyChanged("SelectedDeviceName");
            RaisePropertyChanged("SelectedDevices");
            RaisePropertyChanged("NumberOfSelectedItems");
            RaisePropertyChanged("HeaderMessage");
            RaisePropertyChanged("DevicesVM");


            // Tells other listeners that the add-devices model has changed.
            Messenger.Default.Send(new StringMessage(MessageConstants.AddDevicesModelChanged));

        }

        #endregion

        #region Device grid related commands and methods


        void SelectAll()
        {
            // This view model only broadcasts. The actual selection is done by whichever component
            // handles this message.
            Messenger.Default.Send(new StringMessage(MessageConstants.SelectAll));
        }


        void ClearFilter()
        {
            Messenger.Default.Send(new StringMessage(MessageConstants.ClearFilter));
        }

        void ClearFilters()
        {
            Messenger.Default.Send(new StringMessage(MessageConstants.ClearFilters));
            // Re-queried right away so the button reflects the cleared state without waiting for
            // the next DeviceGridFilteredMessage.
            ClearFiltersCommand?.RaiseCanExecuteChanged();

        }

        bool CanClearFilters()
        {
            if (!Connected())
            {
                return false;
            }
            // Stays enabled with empty FilterText when the grid still has column filter
            // descriptors.
            return !string.IsNullOrEmpty(FilterText) || Grid.FilterDescriptors.Count > 0;
        }

        bool CanClearFilter()
        {
            if (!Connected())
            {
                return false;
            }
            return !string.IsNullOrEmpty(FilterText);
        }




        void UnselectAll()
        {
            Messenger.Default.Send(new StringMessage(MessageConstants.UnselectAll));
        }

        void UnselectAllButUnmodified()
        {
            Messenger.Default.Send(new StringMessage(MessageConstants.UnselectAllButUnmodified));
        }

        private bool Connected()
        {
            // Needs a connection object, a live connection and a chosen network interface. If any
            // is missing, the connection-gated commands are disabled.
            return CurrentConnection != null && CurrentConnection.IsConnected() && CurrentConnection.CurrentNetworkInterface != null;
        }

        /// <summary>
        /// Method which is executed when Refresh command is executed. Sends message.
        /// </summary>
        private void Refresh()
        {
            Messenger.Default.Send(new StringMessage(MessageConstants.Refresh));
        }

        private void Abort(Device abortedDevice)
        {
            // The clicked device is always aborted. If it is part of the selection, every selected
            // device with a running operation is added too, without duplicates. Example: with A,
            // B, C selected and B, C running, aborting A gives [A, B, C]. Aborting an unselected D
            // gives [D].
            List<Device> devicesToAbort = new List<Device>();
            devicesToAbort.Add(abortedDevice);


            if (SelectedDevices.Contains(abortedDevice))
            {
                foreach (var device in SelectedDevices.Where(d => d.IsOperationRunning))
                {
                    if (!devicesToAbort.Contains(device))
                        devicesToAbort.Add(device);
                }
            }
            OperationsManager.GetInstance().AbortOperations(devicesToAbort);
        }

        bool CanAbort()
        {
            return true;
        }


        internal void RefreshBindings()
        {
            // Makes WPF re-query CanExecute on all commands, including CanSave after device
            // changes.
            CommandManager.InvalidateRequerySuggested();
        }


        private bool CanSave()
        {
            if (!Connected())
            {
                return false;
            }

            IEnumerable<Device> devicesWithChanges = Devices.GetDevicesWithPendingChanges();
            // Enabled only when at least one device with pending changes is both savable and has
            // no running operation.
            bool savableDevice = devicesWithChanges.Where(d => d.IsSavable && !d.IsOperationRunning).Any();
            if (!savableDevice)
            {
                return false;
            }

            //also for to deactivate if there is after-discovery-operation that is running
            // since we need login credentials and therefore need discovery to finish.
            return savableDevice;
        }

        private void Save()
        {
            //#1 separate devices into 3 groups
            IEnumerable<Device> devicesWithPendingChanges = Devices.GetDevicesWithPendingChanges();
            // These queries are lazy and re-evaluated on each use. Example: pending {A, B, C},
            // with A not savable and B running, leaves savable = {C}. B alone does not trigger the
            // warning.
            IEnumerable<Device> devicesWithError = devicesWithPendingChanges.Where(d => !d.IsSavable);
            IEnumerable<Device> devicesWithRunningOperations = devicesWithPendingChanges.Where(d => d.IsOperationRunning);
            IEnumerable<Device> savableDevices = devicesWithPendingChanges.Except(devicesWithError).Except(devicesWithRunningOperations);

            if (devicesWithError.Any())
            {
                Nullable<bool> dialogResult;
                PopupHelper.ShowConfirmDialog(Strings.Warning, Strings.Save_DevicesWithErrors, out dialogResult, new IconStatus { State = "Warning" });
                // A closed dialog (null) counts the same as No, and nothing is saved.
                if (!dialogResult.HasValue || dialogResult.Value == false)
                {
                    //user didn't press Yes
                    return;
                }
            }

            List<DeviceCredentials> devicesCredentials;
            // Prompts, owned by the main window, for credentials of the savable devices only. A
            // false result cancels the whole save before anything is queued.
            if (!savableDevices.Cast<IDevice>().ToList().TryGetDevicesCredentials(Application.Current.MainWindow, out devicesCredentials))
            {
                return;
            }
            foreach (var deviceCredentials in devicesCredentials)
            {
                (deviceCredentials.Device as Device)?.ResetOperations();
                deviceCredentials.Device.Password = deviceCredentials.Password;
                deviceCredentials.Device.Username = deviceCredentials.Username;
                Utils.WriteToOutputWindow("DiscoveryViewModel", "Save", $"Adding to operation list device {deviceCredentials.Device.Name}; user={deviceCredentials.Device.Username};");

                // Each SaveOperation captures the connection current at this moment.
                SaveOperation saveOperation = new SaveOperation(deviceCredentials.Device as Device, CurrentConnection);
                OperationsManager.GetInstance().AddOperation(saveOperation);
            }
        }

        /// <summary>
        /// Opens device config page in web browser.
        /// </summary>
        /// <param name="device"></param>
        public void OpenDeviceConfigPage(Device device)
        {
            OpenConfig(device);
        }

        private void OpenConfig(OpenConfigMessage msg)
        {
            OpenConfig(msg.Device);
        }

        private void OpenConfig(Device device)
        {
            // No setup page is opened in DVR mode, for a null device or one without setup, or
            // without a connection.
            if (DvrMode || device == null || !device.HasSetup || CurrentConnection == null)
            {
                return;
            }

            string appUrl = CurrentConnection.CreateSetupPageUri(device);
            var appLoader = new ConfigAppLoader { BaseUrl = appUrl };
            // Begin download shows the busy indicator. End and ok keep "launching" visible for 5
            // seconds. Failure keeps it for 1 second and opens the setup URL in Internet Explorer
            // instead.
            appLoader.StartApp("",
                beginDownloadCallback: () =>
                {
                    IsBusy = true;
                    BusyText = Strings.Downloading;
                },
                endDownloadCallback: () =>
                {
                    StartingApp(5);

                },
                okCallback: () =>
                {
                    StartingApp(5);
                },
                failureCallback: () =>
                {
                    StartingApp(1);
                    Process.Start("IExplore.exe", appUrl);
                });
        }

        private void StartingApp(int timerSec)
        {
            IsBusy = true;
            BusyText = Strings.Launching_Application;
            // A DispatcherTimer ticks on the dispatcher of the thread that creates it, so it is
            // created inside a BeginInvoke on the application dispatcher. This matters because the
            // loader callbacks may run on other threads.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(timerSec) };
                timer.Tick += (s, e) =>
                {
                    // One-shot: stopped on the first tick, which hides the busy indicator after
                    // timerSec seconds.
                    timer.Stop();
                    IsBusy = false;
                };
                timer.Start();

            }));
        }


        #endregion

        #region Header checkbox related methods

        /// <summary>
        /// Contains only filtered items.
        /// </summary>
        public ObservableCollection<DeviceViewModel> FilteredItems { get; set; }


        /// <summary>
        /// Bound wrapper list for the selected devices. SelectedDevices_CollectionChanged and
        /// ManageRefreshChannelsAddedTreeMessage keep it in line.
        /// </summary>
        public ObservableCollection<DeviceViewModel> DevicesVM
        {
            get
            {
                return _DevicesVM;
            }
            private set
            {
                _DevicesVM = value;
            }
        }



        /// <summary>
        /// Possible values are: null, true or false  
        /// </summary>
        public Nullable<bool> IsHeaderCheckboxChecked
        {
            // Setting this from the UI pushes the state onto devices and channels. Internal
            // recounts bypass it through the backing field.
            get
            {
                return _isHeaderCheckboxChecked;
            }
            set
            {
                _isHeaderCheckboxChecked = value;
                RaisePropertyChanged("IsHeaderCheckboxChecked");
                SetCheckStateOnEveryDevice();
            }
        }


        private void SetCheckStateOnEveryDevice()
        {
            // Acts on FilteredItems when it is set, otherwise on all of DevicesVM. The fresh
            // collection created first is only a placeholder that is replaced.
            ObservableCollection<DeviceViewModel> collection = new ObservableCollection<DeviceViewModel>();
            if (FilteredItems != null)
            {
                collection = FilteredItems;
            }
            else
            {
                collection = DevicesVM;
            }

            // Only an explicit true checks. False and null (partial) uncheck unless the rule below
            // applies.
            bool forceCheck = false;
            if (IsHeaderCheckboxChecked.HasValue)
            {
                if (IsHeaderCheckboxChecked.Value)
                {
                    forceCheck = true;
                }
            }
            //Determinates is user selected all channels or device itself
            //in case user selected all channels but not device, check device.
            //list of channels that user has selected to be added
            int numberOfSelectedChannels = collection.ToList().SelectMany(device =>  device.Channels).ToList().Sum(c => c.IsSelected.HasValue && c.IsSelected.Value ? 1 : 0);
            //number of channels in all devices that are marked as added
            int numberOfAllChannels = collection.ToList().SelectMany(device => device.Channels).ToList().Sum(c => c.IsAdded ? 1 : 0);
            // Compares selected channels with channels marked added. Example: 2 of 4 channels
            // added and 2 selected gives 2 == 2, so items are checked even if the header was set
            // to false.
            if (numberOfSelectedChannels > 0 && numberOfSelectedChannels == numberOfAllChannels)
            {
                forceCheck = true;
            }

            // Devices that cannot be added, or whose IsAdded is true, keep their current state. A
            // null IsAdded still counts as not added.
            collection.Where(c => c.CanAdd && c.IsAdded != true).ToList().ForEach(d =>
            {
                d.SetCheckStateOnDeviceAndChannels(forceCheck);
            }); 
        }


        private void ManageRefreshChannelsAddedTreeMessage(RefreshChannelsAddedTreeMessage obj)
        {
            // Rebuilds the whole list from the message's devices. A null device list leaves
            // DevicesVM empty.
            DevicesVM.Clear();

            var devices = obj.Devices;
            if (devices != null)
            {
                foreach (Device d in devices)
                {
                    DevicesVM.Add(new DeviceViewModel(d,true));
                }
            }
            // After the recount, the device provisioning view model from the "Locator" resource
            // refreshes its bindings. Nothing happens if that resource is not found.
            UpdateHeaderCheckboxBackValue();


            ((ViewModelLocator)Application.Current.TryFindResource("Locator"))?.DeviceProvisioningViewModel.RefreshBindings();
        }

        /// <summary>
        /// Number of available licenses on the connected recorder.
        /// </summary>
        public int NumberOfAvailableLicenses
        {
            get { return _numberOfAvailableLicenses; }
            set
            {
                _numberOfAvailableLicenses = value;
                RaisePropertyChanged("NumberOfAvailableLicenses");
                RaisePropertyChanged("HeaderMessage");

            }
        }
        /// <summary>
        /// Bindable.
        /// It is equal to number of selected channels/selected devices.
        /// </summary>
        public int NumberOfSelectedItems
        {
            // Recomputed on every read from the current wrappers, so callers must raise
            // NumberOfSelectedItems after selection changes.
            get { return DevicesVM.Sum(d => d.NumberOfJustSelectedLicenses); }
        }

        private int _numberOfAvailableLicenses;
        public string HeaderMessage
        {
            get
            {
                //number of available licenses on connected dvr/lteps.
                return string.Format(Strings.AddDevices_SelectDevices, NumberOfAvailableLicenses, NumberOfSelectedItems);
            }
        }


        /// <summary>
        /// This method uses DevicesVM to count channels that can be added,
        /// and counts checked devices and channels.
        /// We determine if one channel that is not added is selected (but not all channels have to).
        /// </summary>
        void UpdateHeaderCheckboxBackValue()
        {
            //number of all channels in all devices that user can add (discovered that can be added
            List<ChannelViewModel> channelsVMListToAdd =  DevicesVM.SelectMany(device =>  device.Channels).ToList();
            // Every channel of every device counts as one item, and every non-encoder device adds
            // one more for itself.
            int numberOfChannelsToAdd = channelsVMListToAdd.Count;
            //number of already selected channels
            int numberOfSelectedChannels = channelsVMListToAdd.Sum(c => c.IsSelected.HasValue && c.IsSelected.Value ? 1 : 0);

            //devices that are not encoders are counted as single items
            int numberOfDevicesToAdd = DevicesVM.Sum(d => d.DeviceClass != DeviceClass.Encoder ? 1 : 0);
            // Example: an encoder with 4 channels (2 selected) plus one selected non-encoder gives
            // 3 of 5 selected, which is null (partial). 5 of 5 gives true and 0 gives false. An
            // empty list also gives false, because the zero case is checked first.
            int numberOfSelectedDevices = DevicesVM.Sum(d => d.DeviceClass != DeviceClass.Encoder && d.IsSelected.HasValue && d.IsSelected.Value ? 1 : 0);


            numberOfChannelsToAdd += numberOfDevicesToAdd;
            numberOfSelectedChannels += numberOfSelectedDevices;
            //np further computation needed
            if (numberOfSelectedChannels == 0)
            {
                // Written to the field so that the setter's SetCheckStateOnEveryDevice does not
                // push the computed state back onto devices.
                _isHeaderCheckboxChecked = false;
            }
            else if (numberOfSelectedChannels == numberOfChannelsToAdd)
            {
                _isHeaderCheckboxChecked = true;
            }
            else
            {
                _isHeaderCheckboxChecked = null;
            }

            RaisePropertyChanged("IsHeaderCheckboxChecked");
        }

        private void ManageSelectedChannelsChangedMessage(SelectedChannelsChangedMessage obj)
        {
            UpdateHeaderCheckboxBackValue();
            // The header text depends on the selected count, so both are raised after the recount.
            RaisePropertyChanged("NumberOfSelectedItems");
            RaisePropertyChanged("HeaderMessage");
        }

        private void ManageChannelsAddedChangedMessage(ChannelsAddedChangedMessage obj)
        {
            // Null when the device has no wrapper, that is, when it is not in the current
            // selection. It is then ignored.
            DeviceViewModel deviceViewModel = GetDeviceViewModelFromDevice(obj.Device);
            if (deviceViewModel == null)
                return;
            // Syncs the wrapper's check state to the device's Added flag.
            deviceViewModel.IsSelected = obj.Device.Added;
        }

        private DeviceViewModel GetDeviceViewModelFromDevice(Device d)
        {
            // Returns the first wrapper whose Device equals d, or null.
            return DevicesVM.Where(dvm => dvm.Device.Equals(d)).FirstOrDefault();
        }

      

        #endregion

        #endregion

    }
}
