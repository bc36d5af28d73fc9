/*
 * Gives a property text box its watermark text. It reads the property named by the parameter on
 * each selected device through reflection and returns the multiple-values text from Utils only
 * when the devices disagree.
 */
namespace DeploymentTool.Converters
{
    using DeploymentTool.Utilities;
    using System;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Sets the text of a watermark depending on the device property values.
    /// </summary>
    public class SelectedDevicesToPropertyWatermarkContent : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var devices = value as System.Collections.Generic.IEnumerable<Device>;
            var par = parameter as string;

            var values = devices?.Select(e => e.GetType().GetProperty(par).GetValue(e, null)).Distinct();

            if (values == null || values.Count() == 0)
            {
                return string.Empty;
            }
            // When all devices agree, for example two devices holding equal values, the watermark
            // text is also empty.
            if (values.Count() == 1)
            {
                return string.Empty;
            }
            return Utils.GetWatermarkMultipleValues(par);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
