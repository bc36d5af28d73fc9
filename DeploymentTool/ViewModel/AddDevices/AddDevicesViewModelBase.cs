/*
 * Common shape for rows in the add-devices list, shared by device and channel rows, so one view
 * can bind description, model, MAC address, a possibly three-state selection and a
 * selected-license count for either.
 */
using GalaSoft.MvvmLight;

namespace DeploymentTool.ViewModel.AddDevices
{
    public abstract class AddDevicesViewModelBase : ViewModelBase
    {
        public bool CanAdd { get; set; }

        public abstract DeviceClass? DeviceType { get; }

        public abstract bool IsCamera { get; }

        public abstract string Description { get; }

        public abstract string Model { get; }

        public abstract string MacAddress { get; }

        public abstract bool? IsSelected { get; set; }

        public abstract bool IsCheckboxThreeState { get; }

        public abstract int NumberOfSelectedLicenses { get; }
    }
}
