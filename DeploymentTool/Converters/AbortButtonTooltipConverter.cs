/*
 * Turns a bool binding value into a tooltip: true yields the localized operation-running text,
 * while false, null or any non-bool yields null, so no tooltip appears. Converting back throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DeploymentTool.Converters
{
    public class AbortButtonTooltipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((value is bool) && ((bool)value))
            {
                return Localization.Strings.Device_operationRunning;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
