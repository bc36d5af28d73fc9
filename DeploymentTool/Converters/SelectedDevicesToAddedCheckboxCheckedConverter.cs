namespace DeploymentTool.Converters
{
    using System;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Sets the Add device checkbox according to the device added state.
    /// </summary>
    public class SelectedDevicesToAddedCheckboxCheckedConverter : IValueConverter
    {
        /// <summary>
        /// Holds the device seen by the last Convert so ConvertBack can act on it. One converter
        /// instance shared by several bindings would share this field.
        /// </summary>
        private Device _selectedDevice;

        /// <summary>
        /// If the first selected device is added, sets the checkbox to checked.
        /// </summary>
        /// <param name="value">The value in the binding.</param>
        /// <param name="targetType">The output type.</param>
        /// <param name="parameter">The binding parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>True if the device is added and false otherwise.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the first selected device decides the checkbox state; the rest of the selection
            // is ignored.
            if (value is System.Collections.Generic.IEnumerable<Device>)
            {
                var device = (value as System.Collections.Generic.IEnumerable<Device>).FirstOrDefault();
                // An empty selection clears the stored device, which turns ConvertBack into a
                // no-op.
                _selectedDevice = device;
                if (device != null)
                {
                    return device.Added != null && device.Added.HasValue && device.Added.Value;
                }
            }
            // A bool? bound directly maps null to unchecked.
            if (value is bool?)
            {
                var result = (bool?)value;
                return result != null && result.HasValue && result.Value;
            }
            return false;
        }

        /// <summary>
        /// Adds or removes the default channel depending of the checkbox state.
        /// </summary>
        /// <param name="value">The value is true if checked; otherwise it is false.</param>
        /// <param name="targetType">The output type.</param>
        /// <param name="parameter">The binding parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Always returns null.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Encoders, a missing device and non-bool values change nothing; checking adds the
            // default camera channel and unchecking removes it.
            if (_selectedDevice != null && value is bool && !_selectedDevice.IsEncoder())
            {
                if ((bool)value)
                {
                    _selectedDevice.AddDefaultCameraChannel();
                }
                else
                {
                    _selectedDevice.RemoveDefaultCameraChannel();
                }
            }
            // Returning null writes null back to the bound source.
            return null;
        }
    }
}
