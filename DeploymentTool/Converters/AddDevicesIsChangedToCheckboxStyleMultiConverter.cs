namespace DeploymentTool.Converters
{
    using DeploymentTool.ViewModel.AddDevices;
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts the selected device's status to the proper visual state of the checkbox.
    /// </summary>
    internal class AddDevicesIsChangedToCheckboxStyleMultiConverter : IMultiValueConverter
    {
        /// <summary>
        /// Checks if a value is changed and sets the checkbox checked state accordingly.
        /// </summary>
        /// <param name="values">The values in the binding.</param>
        /// <param name="targetType">The output type.</param>
        /// <param name="parameter">The binding parameters.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The default style if values is null or empty;
        /// otherwise the pending style if the value is changed, the default style otherwise.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything but exactly two bound values falls back to the default style; only the
            // second value is inspected, so the first only serves to re-trigger the binding when
            // it changes.
            if (values == null || values.Count() != 2)
            {
                return Application.Current.TryFindResource("CheckBoxStyle");
            }

            var value = values[1];
            if(value is DeviceViewModel)
            {
                var curValue = value as DeviceViewModel;
                // Encoders always get the default style, whatever licenses were just selected for
                // them.
                if (curValue.Device.IsEncoder())
                {
                    return Application.Current.TryFindResource("CheckBoxStyle");
                }
                else if(curValue.NumberOfJustSelectedLicenses > 0)
                {
                    return Application.Current.TryFindResource("CheckBoxStyle_Pending");
                }
                else
                {
                    return Application.Current.TryFindResource("CheckBoxStyle");
                }
            }
            else if(value is ChannelViewModel)
            {
                // A channel shows as pending when its added state differs from the stored one.
                if ((value as ChannelViewModel).IsAddedChanged)
                {
                    return Application.Current.TryFindResource("CheckBoxStyle_Pending");
                }
                else
                {
                    return Application.Current.TryFindResource("CheckBoxStyle");
                }
            }
            // Any other item type, including null, gets the default style.
            return Application.Current.TryFindResource("CheckBoxStyle");
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
