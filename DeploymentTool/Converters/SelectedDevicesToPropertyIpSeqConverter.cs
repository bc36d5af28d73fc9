/*
 * Binds the IP field to a device selection through a MultiBinding. Convert stores the selection
 * and end address in fields and shows the shared IP, or an empty string when there are none or
 * several; while Editing it echoes the text box instead. ConvertBack spreads a valid, unused
 * address over the editable devices, using successive free addresses. Otherwise it puts the text
 * on the first device and reverts the rest. It then sends UpdateDuplicatedIpMessage and returns
 * values for the same three bindings.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using DeploymentTool.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using Telerik.Windows.Controls;

namespace DeploymentTool.Converters
{
    /// <summary>
    /// Inputs are the selected devices, the end-of-sequence address and the address text box itself.
    /// ConvertBack hands out addresses across the selection.
    /// </summary>
    public class SelectedDevicesToPropertyIpSeqConverter : IMultiValueConverter
    {
        /// <summary>
        /// This field is set only by Convert and read by ConvertBack, so ConvertBack returns null
        /// until Convert has run once.
        /// </summary>
        private ObservableCollection<Device> _selectedDevices;

        public bool Editing = false;

        private string endIpAddress;

        public object Convert(object[] inputs, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            _selectedDevices = inputs[0] as ObservableCollection<Device>;
            endIpAddress = inputs[1] as string;
            var ipAddressTextBox = inputs[2] as RadWatermarkTextBox;

            // While Editing, Convert returns the text box's own text, so a binding refresh does
            // not overwrite what is being typed.
            if (Editing)
            {
                return ipAddressTextBox.Text;
            }

            var values = _selectedDevices?.Select(e => e.IpAddress).Distinct();

            if (values == null || values.Count() == 0)
            {
                return "";
            }

            if (values.Count() > 1)
            {
                return "";
            }

            return values.First();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            var locator = (ViewModelLocator)Application.Current.TryFindResource("Locator");
            var devices = locator?.DeviceProvisioningViewModel.Devices;

            if (_selectedDevices != null)
            {
                if (Utils.IsValidIP(value as string) && !devices.ExistsDeviceWithIp(value as string))
                {
                    var ip = value as string;
                    var cnt = 0;
                    foreach (var d in _selectedDevices)
                    {
                        // Devices already added, or unable to set the network, are skipped and do
                        // not advance cnt.
                        if (d.OriginalAdded == false && d.CanSetNetwork)
                        {
                            if (cnt == 0)
                            {
                                d.IpAddress = ip;
                                cnt++;
                            }
                            else
                            {
                                ip = Utils.GetNextFreeIp(devices, ip);
                                d.IpAddress = ip;
                                cnt++;
                            }
                        }
                    }

                    // With a single editable device, endIpAddress keeps the value Convert read.
                    if (cnt > 1)
                    {
                        endIpAddress = ip;
                    }
                }
                else if (_selectedDevices.Count() > 0)
                {
                    if (_selectedDevices[0].OriginalAdded == false && _selectedDevices[0].CanSetNetwork)
                    {
                        var ip = value as string;
                        _selectedDevices[0].IpAddress = ip;
                    }

                    var setOriginalValue = true;
                    // The flag skips the first device. Every other device goes back to
                    // OriginalIpAddress, whether or not it is editable.
                    foreach (var d in _selectedDevices)
                    {
                        if (!setOriginalValue)
                        {
                            d.IpAddress = d.OriginalIpAddress;
                        }

                        setOriginalValue = false;
                    }

                    endIpAddress = string.Empty;
                }

                Messenger.Default.Send(new UpdateDuplicatedIpMessage());

                // The order matches the three inputs, and the text box slot gets null.
                return new object[] { _selectedDevices, endIpAddress, null };
            }

            return null;
        }
    }
}
