/*
 * Supplies sample data for designer previews of the add-devices views. Static properties build a
 * fresh model on every get: DevicesToAddData wraps five sample devices from CreateSampleDevices,
 * and AddDevicesError wraps four fixed error rows from CreateSampleErrors. The nested model
 * classes expose the header text and checkbox members a view binds to, with fixed numbers and
 * values instead of live state.
 */
using DeploymentTool.ViewModel;
using DeploymentTool.ViewModel.AddDevices;
using System.Collections.ObjectModel;

namespace DeploymentTool.DesignTime
{
    public static class DesignTimeDataContext
    {
        public static DevicesToAddModel DevicesToAddData
        {
            get
            {
                return new DevicesToAddModel() { DevicesVM = CreateSampleDevices() };
            }
        }

        /// <summary>
        /// Model for the device-selection view, with a fixed header message and a header checkbox
        /// that always reads as checked.
        /// </summary>
        public class DevicesToAddModel
        {
            private const int NumberOfAvailableLicenses = 10;
            const int NumberOfSelectedItems = 1;
            public ObservableCollection<DeviceViewModel> DevicesVM { get; set; }

            public string HeaderMessage
            {
                get
                {
                    // With the two constants, the header format string gets the arguments 10 and
                    // then 1.
                    return string.Format(Localization.Strings.AddDevices_SelectDevices, NumberOfAvailableLicenses, NumberOfSelectedItems);
                }
            }

            public bool IsHeaderCheckboxChecked
            {
                get
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Builds five devices whose text fields end in their loop index, 0 to 4, so the rows
        /// differ visibly. deviceClass runs from 1 to 5, and only the device at index 1 reports one
        /// video source, the rest zero.
        /// </summary>
        public static ObservableCollection<DeviceViewModel> CreateSampleDevices()
        {
            var devices = new ObservableCollection<DeviceViewModel>();
            for (int i = 0; i < 5; i++)
            {
                var d = new Device("VendorName" + i,
                /*displayVendor*/"DisplayVendorName" + i,
                /*model*/"ModelName" + i,
                /*defaultUsername*/"DefaultUsername" + i,
                /*defaultPassword*/"DefaultPassword" + i,
                /*modelID*/1, /*subModelID*/ 1,
                /*serialNumber*/"SerialNumber" + i,
                /*mac*/ "MACaddress" + i,
                /*version*/"Version" + i,
                /*deviceClass*/i + 1,
                /*name*/"DeviceName" + i,
                /*protocol*/"DiscoveryProtocol" + i,
                /*canSetNetwork*/0,
                /*sigPort*/0,
                0,
                0,
                /*ip*/ "IP" + i,
                /*netmask*/ "Netmask" + i,
                /*gateway*/ "Netmask" + i,
                /*dns1*/ "Netmask" + i,
                /*dns2*/ "DNS2" + i,
                /* videoSources */ i == 1 ? i : 0,
                /* canSendBlink */true,
                /* setupPage */ "SetupPage",
                /* setupIsHttps */ true,
                /* proxyHas2Port */ true,
                /* canSendFw */ true,
                /* hasSetup */ true,
                /* canSetDns1 */ true,
                /* canSetDns2 */ true,
                /*maxNameLength*/ 15,
                /*canSetMACAddress*/ true);
                devices.Add(new DeviceViewModel(d, true));
            }
            return devices;
        }

        /// <summary>
        /// Returns four error rows over three device classes, with the camera class used twice,
        /// each row carrying a different localized reason.
        /// </summary>
        public static ObservableCollection<AddDeviceErrorItem> CreateSampleErrors()
        {
            var errors = new ObservableCollection<AddDeviceErrorItem>()
            { new  AddDeviceErrorItem(DeviceClass.Camera, "My Camera 1", Localization.Strings.AddDevices_Errors_NotAuthorized) ,
             new AddDeviceErrorItem(DeviceClass.Nvr_vms,"My Nvr 1",Localization.Strings.AddDevices_Errors_NotReachable) ,
             new AddDeviceErrorItem(DeviceClass.Encoder, "My Encoder 1" , Localization.Strings.AddDevices_Errors_UnsupportedModel) ,
             new AddDeviceErrorItem(DeviceClass.Camera, "My Camera 2" , Localization.Strings.AddDevices_Errors_TooManyCameras)
            };

            return errors;
        }

        public static AddDevicesErrorModel AddDevicesError
        {
            get
            {
                return new AddDevicesErrorModel() { Errors = CreateSampleErrors() };
            }
        }

        public class AddDevicesErrorModel
        {
            public ObservableCollection<AddDeviceErrorItem> Errors { get; set; }

            public string HeaderMessage { get; }

            /// <summary>
            /// The header text is read once at construction, so it stays fixed for the object's
            /// life.
            /// </summary>
            public AddDevicesErrorModel()
            {
                HeaderMessage = Localization.Strings.AddDevices_ErrorMessageHeader;
            }
        }
    }
}
