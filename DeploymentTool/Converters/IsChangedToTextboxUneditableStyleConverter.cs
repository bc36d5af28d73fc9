namespace DeploymentTool.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts the selected device's status to the proper style of the uneditable textbox.
    /// </summary>
    public class IsChangedToTextboxUneditableStyleConverter : IValueConverter
    {
        /// <summary>
        /// Checks the IsChanged property of the selected devices.
        /// </summary>
        /// <param name="value">The value in the binding.</param>
        /// <param name="targetType">The type of the output.</param>
        /// <param name="parameter">The binding parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The default style if the device is not changed, the pending style otherwise.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var devices = value as System.Collections.Generic.IEnumerable<Device>;
            var par = parameter as string;

            var values = devices?.Select(e => e.GetType().GetProperty("Is" + par + "Changed").GetValue(e, null)).Distinct();

            // No binding value or no selected devices leaves the default style.
            if (values == null || values.Count() == 0)
            {
                return Application.Current.TryFindResource("DefaultTextBoxUneditableStyle");
            }
            // Mixed changed states or a uniform true show pending; only a uniform false keeps the
            // default style.
            if (values.Count() != 1 || (bool)values?.First())
            {
                return Application.Current.TryFindResource("PendingTextBoxUneditableStyle");
            }
            return Application.Current.TryFindResource("DefaultTextBoxUneditableStyle");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
