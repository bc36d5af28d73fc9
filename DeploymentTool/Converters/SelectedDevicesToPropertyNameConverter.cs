/*
 * Binds one device property, named by the ConverterParameter, to a field that can show several
 * selected devices at once. Convert stores the selection for ConvertBack and reads the property on
 * each device by reflection. It turns the distinct values into display text: false or empty for
 * none, null for mixed booleans, a multiple-values text for other mixed values, and placeholders
 * for an empty serial or version and for negative numbers. ConvertBack writes the edited value by
 * reflection to each device that IsDevicePropertyEditable accepts, and sets Editing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using DeploymentTool.Localization;
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using GalaSoft.MvvmLight.Messaging;

namespace DeploymentTool.Converters
{
    public class SelectedDevicesToPropertyNameConverter : IValueConverter
    {
        /// <summary>
        /// ConvertBack sets this to true and nothing in this class resets it. From then on, Convert
        /// only counts devices whose property is editable.
        /// </summary>
        public bool Editing = false;
        private IEnumerable<Device> devices;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var devices = value as IEnumerable<Device>;
            var par = parameter as string;

            this.devices = devices;

            // par must name a public property on the device's runtime type. Distinct compares the
            // boxed values with Equals, so equal numbers or strings count once.
            var values = devices?.Where(d => !Editing || IsDevicePropertyEditable(d, par)).Select(e => e.GetType().GetProperty(par).GetValue(e, null)).Distinct();

            if (values == null || values.Count() == 0)
            {
                if (par == "DHCP")
                {
                    return false;
                }

                return "";
            }

            if (values.Count() > 1)
            {
                // Mixed booleans return null, which a three-state CheckBox shows as indeterminate.
                if (values.First() is bool)
                {
                    return null;
                }

                // A mixed value returns the multiple-values text only when par has no watermark of
                // its own; otherwise it returns an empty string.
                if (!Utils.HasWatermark(par))
                {
                    return Utils.GetWatermarkMultipleValues(par);
                }

                return "";
            }

            var propertyValue = values.First();

            if (propertyValue as string == "")
            {
                if (par == "SerialNumber")
                {
                    return Strings.Not_available;
                }

                if (par == "Version")
                {
                    return Strings.Not_available;
                }
            }

            if (propertyValue is DeviceClass deviceClass)
            {
                return Utils.GetDeviceClassDescription(deviceClass);
            }

            // Example: -1 shows Not_applicable, while 0 or 5 pass through unchanged.
            if (propertyValue is int num)
            {
                if (num < 0)
                {
                    return Strings.Not_applicable;
                }

                return propertyValue;
            }

            return propertyValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var par = parameter as string;
            if (devices != null)
            {
                foreach (var d in devices)
                {
                    if (IsDevicePropertyEditable(d, par))
                    {
                        Editing = true;

                        // This check runs before the new value is written. If the device's DHCP is
                        // false, RestoreOriginalValues(false) runs first, then the property is
                        // set.
                        if (par == "DHCP" && d.DHCP == false)
                        {
                            d.RestoreOriginalValues(false);
                        }

                        if (par == "MACAddress" && value is string)
                        {
                            // The formatted text replaces value, so later devices in the loop
                            // receive it already formatted.
                            value = Utils.FormatMacAddress(value as string);
                        }

                        d.GetType().GetProperty(par).SetValue(d, value);
                    }
                }

                if (par == "DHCP")
                {
                    // When DHCP property changes reset or set duplicate IP validation
                    Messenger.Default.Send(new UpdateDuplicatedIpMessage());
                }
            }

            return devices;
        }

        private bool IsDevicePropertyEditable(Device d, string par)
        {
            if (d.OriginalAdded != false)
            {
                return false;
            }

            if (par == "DNS2")
            {
                // DNS2 ignores DHCP here, unlike the other network fields.
                return d.CanSetDns2 && d.CanSetNetwork;
            }
            if (par == "DHCP" && d.CanSetDHCP)
            {
                return true;
            }

            // Example: par "DHCP" on a device with CanSetDHCP false but CanSetNetwork true reaches
            // here, and is editable only when DHCP is not true. Name and MACAddress stay editable
            // whatever DHCP is.
            if (d.CanSetNetwork)
            {
                if (par != "Name" && par != "MACAddress")
                {
                    return d.DHCP != true;
                }

                return true;
            }

            return false;
        }
    }
}
