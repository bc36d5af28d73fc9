namespace DeploymentTool.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converter to set the visibility of the Add to DVR button based on the selected devices and the selection state.
    /// </summary>
    public class AddToDvrVisibilityConverter : IMultiValueConverter
    {
        private enum Mode
        {
            VisibleOnMultiSelection,
            VisibleOnSingleSelection
        };

        private const string _visibleOnMultiSelection = "VISIBLEONMULTISELECTION";

        /// <summary>
        /// Determine the visibility state.
        /// </summary>
        /// <param name="values">The values and parameter.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The convert parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The converted value.</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Both type checks must pass; otherwise the button stays collapsed. values must hold
            // at least two items or the indexer throws.
            if (values[1] is bool && values[0] is IEnumerable<Device>)
            {
                // A false selection state hides the button regardless of the selected devices.
                if (!(bool)values[1])
                {
                    return Visibility.Collapsed;
                }
                var selectedDevices = values[0] as IEnumerable<Device>;
                var visibilityMode = ParseMode((string)parameter);
                // Zero or one selected device counts as single selection; the empty case is
                // handled below.
                var isSingleSelection = selectedDevices != null && selectedDevices.Count() <= 1;

                if (isSingleSelection)
                {
                    var firstSelectedDevice = selectedDevices.FirstOrDefault();
                    if (firstSelectedDevice == null)
                    {
                        return Visibility.Collapsed;
                    }
                    // In multi-selection mode a lone device shows the button only if it is an
                    // encoder, so encoders use the multi-selection button even when selected
                    // alone.
                    if (visibilityMode == Mode.VisibleOnMultiSelection)
                    {
                        return firstSelectedDevice.IsEncoder() ? Visibility.Visible : Visibility.Collapsed;
                    }
                    else if (visibilityMode == Mode.VisibleOnSingleSelection)
                    {
                        // Single-selection mode is the mirror case: visible only for a lone device
                        // that is not an encoder.
                        return !firstSelectedDevice.IsEncoder() ? Visibility.Visible : Visibility.Collapsed;
                    }
                    return Visibility.Collapsed;
                }
                else if (!isSingleSelection && visibilityMode == Mode.VisibleOnMultiSelection)
                {
                    return Visibility.Visible;
                }
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Not used.
        /// </summary>
        /// <param name="value">Not used.</param>
        /// <param name="targetTypes">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>Not used.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Any parameter other than the exact, case-sensitive text "VISIBLEONMULTISELECTION",
        /// including null, selects single-selection mode.
        /// </summary>
        private static Mode ParseMode(string mode)
        {
            if (mode == null)
            {
                return Mode.VisibleOnSingleSelection;
            }
            if(mode.Equals(_visibleOnMultiSelection))
            {
                return Mode.VisibleOnMultiSelection;
            }
            return Mode.VisibleOnSingleSelection;
        }
    }
}
