namespace DeploymentTool.Converters
{
    using DeploymentTool.Localization;
    using DeploymentTool.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// A converter that returns the firmware version of the device.
    /// This is here because in the scenario there are multiple selected devices,
    /// the device's version will be displayed as "Multiple versions".
    /// </summary>
    internal class SelectedDevicesToVersionMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Checks if more than one version exists and returns a "Multiple versions" text when more than one exists or the firmware version of the device.
        /// </summary>
        /// <param name="values">The values in the binding.</param>
        /// <param name="targetType">The output type.</param>
        /// <param name="parameter">The binding parameters.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>An empty string if values is null or empty;
        /// the watermark multiple values string when count is greater than one;
        /// "Not available" when version is empty or the version.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the first binding value is read; any others serve only to re-trigger the
            // conversion. An empty values array throws.
            var versions = (values[0] as IEnumerable<Device>)?.Select(i => i.GetType().GetProperty("Version").GetValue(i, null)).Distinct();

            if (versions == null || versions.Count() == 0)
            {
                return string.Empty;
            }
            // Differing versions across the selection show the shared "multiple values"
            // placeholder.
            if (versions.Count() > 1)
            {
                return Utils.GetWatermarkMultipleValues("Version");
            }
            var version = versions.First();
            if(version is string)
            {
                // A shared empty version string is shown as the localized "Not available" text; a
                // shared null version falls through and is returned as null.
                return (version as string).Equals(string.Empty) ? Strings.Not_available : version;
            }
            return version;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
