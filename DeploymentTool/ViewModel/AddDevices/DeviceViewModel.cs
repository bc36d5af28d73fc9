/*
 * Wraps a Device as a row in the add-devices list and, for encoders, owns one ChannelViewModel per
 * video source. Device and channel check states drive each other: setting IsSelected selects or
 * clears the addable channels, and channel changes come back as SelectedChannelsChangedMessage,
 * which recomputes the device's true, false or null state from the selected-license count. Two
 * flags stop this loop from recursing: _skipDeviceSelection while the device pushes to channels,
 * and _skipChannelSelection while channel changes update the device. The remaining members forward
 * to the wrapped Device to satisfy IDevice.
 */
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.ObjectModel;
using System.Linq;

namespace DeploymentTool.ViewModel.AddDevices
{
    public class DeviceViewModel : AddDevicesViewModelBase, IDevice
    {
        /// <summary>
        /// Taken from OriginalAdded; a non-encoder counts as a license only when this is false.
        /// </summary>
        public bool? IsAdded { get; set; }
        private Device _dev;
        public ObservableCollection<ChannelViewModel> Channels { get; set; } = 
            new ObservableCollection<ChannelViewModel>();
        private bool _IsExpanded;
        private bool? _isSelected;
        /// <summary>
        /// Set by UpdateDeviceSelection so that the IsSelected assignment it makes stores the
        /// computed state without pushing it back to the channels.
        /// </summary>
        private bool _skipChannelSelection = false;
        /// <summary>
        /// Set while the device changes its channels, so the messages those changes send do not
        /// reassign IsSelected in the middle of the setter.
        /// </summary>
        private bool _skipDeviceSelection = false;

        public DeviceViewModel(Device dev, bool isExpanded = true)
            : base()
        {
            CanAdd = dev.CanAddDeviceType();
            IsAdded = dev.OriginalAdded;
            _isSelected = dev.Added;
            _dev = dev;
            if (dev.IsEncoder())
            {
                // Channels are numbered from 1 to VideoSources, and each starts added or selected
                // according to the device's original and current channel lists.
                for (var ch = 1; ch <= dev.VideoSources; ch++)
                {
                    Channels.Add(new ChannelViewModel(this, ch, dev.OriginalChannelsAdded.Contains(ch), dev.ChannelsAdded.Contains(ch)));
                }
            }
            RaisePropertyChanged("Channels");
            IsExpanded = isExpanded;

            // Every DeviceViewModel receives every channel message, which is why the handler
            // checks the sender's ParentDevice.
            Messenger.Default.Register<SelectedChannelsChangedMessage>(this, ManageSelectedChannelsChangedMessage);
        }

        private void ManageSelectedChannelsChangedMessage(SelectedChannelsChangedMessage obj)
        {
            if (obj.Sender is ChannelViewModel && (obj.Sender as ChannelViewModel).ParentDevice == this)
            {
                UpdateDeviceSelection();
            }
        }

        public void SetCheckStateOnDeviceAndChannels(bool state)
        {
            IsSelected = state;
            // Channels added earlier are left alone; each other channel is set and, through its
            // own setter, updates the device and sends a message.
            Channels.Where(c => c.IsAdded == false).ToList().ForEach((c) => c.IsSelected = state);
        }

        public Device Device => _dev;
        public override string Description => Device.Name;

        public override DeviceClass? DeviceType => Device.DeviceClass;

        public override bool IsCamera => false;

        public override bool IsCheckboxThreeState => Device == null ? false : Device.IsEncoder();

        public override string MacAddress => Device.MACAddress;

        public string Username
        {
            get
            {
                return Device.Username;
            }

            set
            {

                Device.Username = value;
            }
        }

        public string Password
        {
            get
            {
                return Device.Password;
            }

            set
            {
                Device.Password = value;
            }
        }

        public override string Model => Device.Model;
        public DeviceClass DeviceClass => Device.DeviceClass;
        public bool IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                if (value != _IsExpanded)
                {
                    _IsExpanded = value;
                    RaisePropertyChanged("IsExpanded");
                }
            }
        }

        public override bool? IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Non-encoders have no channel rows, so a definite true or false is mirrored onto
                // the device's default camera channel instead.
                if (!Device.IsEncoder() && value.HasValue)
                {
                    if (value.Value)
                    {
                        Device.AddDefaultCameraChannel();
                    }
                    else
                    {
                        Device.RemoveDefaultCameraChannel();
                    }
                }
                // Example: an encoder with 4 channels where only channel 1 was added earlier has
                // NumberOfJustSelectedLicenses 0, so channels 2 to 4 get selected and the state
                // becomes true; a later null or false finds 3 just selected, clears channels 2 to
                // 4, and since channel 1 still counts the state becomes null.
                if (!value.HasValue)
                {
                    if (NumberOfJustSelectedLicenses > 0) 
                    {
                        if (!_skipChannelSelection)
                        {
                            ForceUpdateChannelSelection(false);
                        }
                        if (NumberOfSelectedLicenses == 0)
                        {
                            _isSelected = false;
                        }
                        else
                        {
                            _isSelected = null;
                        }
                    }
                    else if (!_skipChannelSelection)
                    {
                        ForceUpdateChannelSelection(true);
                        _isSelected = true;
                    }
                    else
                    {
                        // Reached only from UpdateDeviceSelection, which has already found that
                        // some but not all channels are selected.
                        _isSelected = null;   
                    }
                }
                else if (value == false)
                {
                    if (Device.IsEncoder())
                    {
                        if (NumberOfJustSelectedLicenses > 0)
                        {
                            if (!_skipChannelSelection)
                            {
                                ForceUpdateChannelSelection(false);
                            }
                            if (NumberOfSelectedLicenses == 0)
                            {
                                _isSelected = false;
                            }
                            else
                            {
                                _isSelected = null;
                            }
                        }
                        else if (!_skipChannelSelection)
                        {
                            ForceUpdateChannelSelection(true);
                            _isSelected = true;
                        }
                        else
                        {
                            // Reached from UpdateDeviceSelection when no channel is selected, so
                            // the device simply shows unchecked.
                            _isSelected = false;
                        }
                    }
                    else if (!_skipChannelSelection)
                    {
                        ForceUpdateChannelSelection(false);
                        _isSelected = false;
                    }

                }
                else
                {
                    // A definite true selects every addable channel not added before, unless the
                    // change came from UpdateDeviceSelection.
                    if (!_skipChannelSelection)
                    {
                        ForceUpdateChannelSelection(true);
                    }
                    _isSelected = value;
  
                }
                RaisePropertyChanged("IsSelected"); 
            }
        }

        private void ForceUpdateChannelSelection(bool force)
        {
            _skipDeviceSelection = true;
            try
            {
                // Returning here still runs the finally block, which clears _skipDeviceSelection
                // again.
                if (_skipChannelSelection)
                {
                    return;
                }
                // Only channels that can be added and were not added before are touched; channels
                // added earlier keep their state.
                Channels.Where(c => c.CanAdd == true && c.IsAdded == false).ToList().ForEach((c) => c.IsSelected = force);
            }
            finally
            {
                _skipDeviceSelection = false;
            }
        }

        private void UpdateChannelSelection()
        {
            _skipDeviceSelection = true;
            try
            {
                if (_skipChannelSelection)
                {
                    return;
                }
                if (IsSelected.HasValue && Device.IsEncoder())
                {
                    Channels.Where(c => c.CanAdd == true && c.IsAdded == false)
                        .ToList().ForEach((c) => c.IsSelected = IsSelected);
                }
            }
            finally
            {  
                _skipDeviceSelection = false;
            }
        }

        /// <summary>
        /// Runs on each message from one of this device's channels and maps the selected count onto
        /// the device: none gives false, all channels give true, and anything between gives null.
        /// </summary>
        private void UpdateDeviceSelection()
        {
            _skipChannelSelection = true; 
            try
            {
                // Skipped while the device is itself pushing selections to channels, so each
                // channel change does not recompute the device state partway through.
                if (_skipDeviceSelection)
                {
                    return;
                }
                if (NumberOfSelectedLicenses == 0)
                {
                    IsSelected = false;
                }
                else if (NumberOfSelectedLicenses == Channels.Count)
                {
                    IsSelected = true;
                }
                else
                {
                    IsSelected = null;
                }
            }
            finally
            {
                _skipChannelSelection = false;
            }
        }

        public override int NumberOfSelectedLicenses
        {
            get
            {
                // For encoders this sums the selected channels, counting ones added earlier too;
                // for other devices it is 1 only when selected and not added before, and 0 when
                // IsAdded is null.
                if (Device.IsEncoder())
                {
                    return Channels.Sum(c => c.NumberOfSelectedLicenses); 
                }
                else
                {
                    return (IsSelected == null || !IsSelected.Value || !IsAdded.HasValue || IsAdded.Value) ? 0 : 1;
                }
            }
        }

        /// <summary>
        /// Like NumberOfSelectedLicenses, but for encoders it skips channels added earlier; the
        /// IsSelected setter uses it to choose between clearing the new selections and selecting
        /// all channels.
        /// </summary>
        public int NumberOfJustSelectedLicenses
        {
            get
            {
                if (Device.IsEncoder())
                {
                    return Channels.Sum(c => c.IsAdded ? 0 : c.NumberOfSelectedLicenses);
                }
                else
                {
                    return (IsSelected == null || !IsSelected.Value || !IsAdded.HasValue || IsAdded.Value) ? 0 : 1;
                }
            }
        }

        public string Name => Device.Name;

        public string OriginalName => Device.OriginalName;

        public string DefaultUsername => Device.DefaultUsername;

        public string DefaultPassword => Device.DefaultPassword;

        public int ModelID => Device.ModelID;

        public string Brand => Device.Brand;

        public int SubModelID => Device.SubModelID;

        public int SigPort => Device.SigPort;

        public string IpAddress => Device.IpAddress;

        public string OriginalIpAddress => Device.OriginalIpAddress;

        public string DiscoveryProtocol => Device.DiscoveryProtocol;
    }
}
