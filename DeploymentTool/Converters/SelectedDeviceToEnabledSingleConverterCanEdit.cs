/*
 * Decides whether an editor for the selected devices is enabled, choosing the rule by the string
 * ConverterParameter. Every rule requires a device with OriginalAdded false and no operation
 * running. Name and MACAddress also need exactly one selected device, and MACAddress additionally
 * needs full control. DNS fields and any unlisted parameter need DHCP not true. ConvertBack
 * throws, so these bindings must be one-way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DeploymentTool.Utilities;

namespace DeploymentTool.Converters
{    
    public class SelectedDeviceToEnabledSingleConverterCanEdit : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var devices = value as IEnumerable<Device>;
            var par = parameter as string;
            if (par == "Name")
            {
                // A null selection, or more than one device, disables the Name field.
                if (devices == null || devices.Count() != 1)
                {
                    return false;
                }

                var someNameEditable = devices.Any(e => e.CanSetNetwork && e.OriginalAdded == false && !e.IsOperationRunning);
                Console.WriteLine("[SelectedDeviceToEnabledSingleConverterCanEdit][Convert] someNameEditable = " + someNameEditable);
                return someNameEditable;
            }
            if (par == "DHCP")
            {
                // Comparing with == true turns a null selection into false.
                return devices?.Any(e => e.CanSetDHCP && e.OriginalAdded == false && !e.IsOperationRunning) == true;
            }
            if (par == "DNS1" || par == "DNS2")
            {
                // Example: par "DNS2" on a device with DHCP true returns false even when
                // CanSetDns2 is true.
                return devices?.Any(e => e.CanSetNetwork && e.DHCP != true && (par == "DNS1" ? e.CanSetDns1 : e.CanSetDns2) && e.OriginalAdded == false && !e.IsOperationRunning) == true;
            }
            if (par == "MACAddress")
            {
                if (!CommandLineArgumentsHelper.FullControl)
                {
                    return false;
                }
                if (devices == null || devices.Count() != 1)
                {
                    return false;
                }
                return devices?.Any(e => e.CanSetNetwork && e.CanSetMACAddress && e.OriginalAdded == false && !e.IsOperationRunning) == true;
            }
            // Any other parameter falls back to the general network rule.
            return devices?.Any(e => e.CanSetNetwork && e.DHCP != true && e.OriginalAdded == false && !e.IsOperationRunning) == true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
