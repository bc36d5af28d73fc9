/*
 * Inverts a boolean binding value in the source-to-target direction only. It picks one of four
 * helpers from the boxed source kind (bool? or bool) and the requested target type (bool? or
 * bool). A null source, another source type or another target type yields null. ConvertBack
 * throws, so the binding must be one-way.
 */
namespace DeploymentTool.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Converts non-null value to it's inverse.
    /// </summary>
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool?)
            {
                bool? v = value as bool?;
                if (targetType == typeof(bool?))
                    return NullableToNullable(v);
                else if (targetType == typeof(bool))
                    return NullableToNonNullable(v);
            }
            else if (value is bool)
            {
                bool v = (bool)value;
                if (targetType == typeof(bool?))
                    return NonNullableToNullable(v);
                else if (targetType == typeof(bool))
                    return NonNullableToNonNullable(v);
            }
            return null;
        }

        private static bool? NullableToNullable(bool? v)
        {
            // A missing value stays null instead of being treated as false, so the nullable target
            // keeps its indeterminate state.
            return v.HasValue ? (bool?)(!v.Value) : null;
        }

        private static bool NullableToNonNullable(bool? v)
        {
            // A non-nullable target has no way to show an absent value, so this throws rather than
            // picking a default.
            if (!v.HasValue)
                throw new ArgumentNullException("v");
            return !v.Value;
        }

        private static bool NonNullableToNonNullable(bool v)
        {
            return !v;
        }

        private static bool? NonNullableToNullable(bool v)
        {
            return !v;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
