namespace DeploymentTool.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts the selected device's status to the proper visual state of the checkbox.
    /// </summary>
    public class IsChangedToCheckboxStyleConverter : IValueConverter
    {
        /// <summary>
        /// Checks if a value is changed and sets the checkbox checked state accordingly.
        /// </summary>
        /// <param name="value">The selected devices in the binding.</param>
        /// <param name="targetType">The type of the output.</param>
        /// <param name="parameter">The name of the IsChanged property to read.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The default style if value is null or empty or the value is False;
        /// the pending style if the value is True.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var devices = value as System.Collections.Generic.IEnumerable<Device>;
            var par = parameter as string;

            // Here the parameter is the full property name, not a fragment; it must name a public
            // bool property of each device.
            var values = devices?.Select(e => e.GetType().GetProperty(par).GetValue(e, null)).Distinct();

            // No binding value or no selected devices leaves the default style.
            if (values == null || values.Count() == 0)
            {
                return Application.Current.TryFindResource("CheckBoxStyle");
            }
            // Mixed values count as pending, so a partly changed selection still shows the pending
            // style. Distinct yields at most two booleans.
            if (values.Count() != 1 || (bool)values?.First())
            {
                return Application.Current.TryFindResource("CheckBoxStyle_Pending");
            }
            return Application.Current.TryFindResource("CheckBoxStyle");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
