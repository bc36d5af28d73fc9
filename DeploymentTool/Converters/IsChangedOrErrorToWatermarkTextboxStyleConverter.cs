/*
 * Picks a watermark text box style for the selected devices by reading, through reflection, the
 * properties named "Is" + parameter + "Changed" and "Is" + parameter + "Valid" on each device and
 * reducing each to its distinct values. Error beats pending, and pending beats default.
 */
namespace DeploymentTool.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Sets the watermark textbox style depending on the device property value.
    /// </summary>
    public class IsChangedOrErrorToWatermarkTextboxStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var devices = value as System.Collections.Generic.IEnumerable<Device>;
            var par = parameter as string;

            // Gets all the distinct devices IsChanged status
            var changedValues = devices?.Select(e => e.GetType().GetProperty("Is" + par + "Changed").GetValue(e, null)).Distinct();
            // Both queries are deferred and are null when value is not a device collection; the
            // empty check below runs before either is enumerated.
            var validValues = devices?.Select(e => e.GetType().GetProperty("Is" + par + "Valid").GetValue(e, null)).Distinct();

            if (devices == null || devices.Count() == 0)
            {
                return Application.Current.TryFindResource("DefaultRadWatermarkTextBoxStyle");
            }
            // Mixed validity, such as {true, false}, has two distinct values and shows as an error
            // just like a uniform false.
            if (validValues.Count() != 1 || !(bool)validValues?.First())
            {
                return Application.Current.TryFindResource("ErrorRadWatermarkTextBoxStyle");
            }

            if (par == "IpAddress")
            {
                var duplicatedIpAddress = devices?.Select(e => e.GetType().GetProperty("IsIpAddressDuplicated").GetValue(e, null)).Distinct();
                // One duplicated device makes the set {true} or {true, false}, and either is an
                // error.
                if (duplicatedIpAddress.Count() > 1 || (bool)duplicatedIpAddress?.First())
                {
                    return Application.Current.TryFindResource("ErrorRadWatermarkTextBoxStyle");
                }
            }
            // A selection where only some devices are edited gives {true, false} and still shows
            // as pending.
            if (changedValues.Count() != 1 || (bool)changedValues?.First())
            {
                return Application.Current.TryFindResource("PendingRadWatermarkTextBoxStyle");
            }
            return Application.Current.TryFindResource("DefaultRadWatermarkTextBoxStyle");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
