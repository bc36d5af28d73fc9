/*
 * Represents one numbered channel of an encoder device as a selectable row. Changing its selection
 * adds or removes that channel number on the parent's Device, then broadcasts a
 * SelectedChannelsChangedMessage that the parent DeviceViewModel uses to recompute its own
 * three-state check.
 */
using DeploymentTool.Messages;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace DeploymentTool.ViewModel.AddDevices
{
    public class ChannelViewModel : AddDevicesViewModelBase
    {
        private int _num;
        public DeviceViewModel ParentDevice { get; set; }
        public bool IsAdded { get; set; }
        public override string Description => string.Format(Localization.Strings.AddDevices_ChannelDesc, _num);
        public int Number => _num;
        private bool? _isSelected;

        public override bool? IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                // A null value only updates the stored state; true and false also change the
                // device's channel list.
                if (value.HasValue)
                {
                    if (value.Value)
                    {
                        ParentDevice.Device.AddChannel(Number);
                    }
                    else
                    {
                        ParentDevice.Device.RemoveChannel(Number);
                    }
                }
                RaisePropertyChanged("IsSelected");
                Messenger.Default.Send(new SelectedChannelsChangedMessage (this));
            }
        }
        
        /// <summary>
        /// The initial state goes straight into the field, so construction neither touches the
        /// device's channels nor sends a message.
        /// </summary>
        public ChannelViewModel(DeviceViewModel parent, int num, bool isAdded, bool isSelected)
            : base()
        {
            _num = num;
            ParentDevice = parent;
            IsAdded = isAdded;
            CanAdd = true;
            _isSelected = isSelected;
        }

        public bool IsAddedChanged => IsAdded != IsSelected;
        public override DeviceClass? DeviceType => null;

        public override bool IsCamera => true;

        public override string MacAddress => string.Empty;

        public override string Model => string.Empty;

        public override bool IsCheckboxThreeState => false;

        /// <summary>
        /// Counts 1 for any selected channel, including one that was already added, unlike the
        /// device-level count for non-encoders.
        /// </summary>
        public override int NumberOfSelectedLicenses => (IsSelected == null || !IsSelected.Value) ? 0 : 1;
    }
}
