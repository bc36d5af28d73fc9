/*
 * Converts a bool binding value to a string: true gives "Normal", and anything else, including
 * null or a non-bool value, gives "GridDisabled". The conversion only goes one way, and converting
 * back throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DeploymentTool.Converters
{
    public class AbortButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((value is bool) && ((bool)value))
            {
                return "Normal";
            }
            return "GridDisabled";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
