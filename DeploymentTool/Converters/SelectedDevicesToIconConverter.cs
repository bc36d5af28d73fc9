/*
 * Picks the toolbar icon only when all selected devices share one defined DeviceClass. A null or
 * empty selection, mixed classes, or all Undefined give null.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;
using DeploymentTool.Utilities;

namespace DeploymentTool.Converters
{
    public class SelectedDevicesToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var devices = value as ObservableCollection<Device>;
            if (devices == null || devices.Count == 0)
            {
                return null;
            }

            var devClass = DeviceClass.Undefined;

            foreach (var d in devices)
            {
                // A device reporting Undefined never conflicts. For example, [Undefined, Camera]
                // takes Camera from the second device, while [Camera, Encoder] returns null at the
                // second device.
                if (devClass == DeviceClass.Undefined)
                {
                    devClass = d.DeviceClass;
                }
                else if (d.DeviceClass != devClass)
                {
                    return null;
                }
            }

            if (devClass == DeviceClass.Undefined)
            {
                return null;
            }

            return Utils.GetIconByDeviceClass(devClass, "InToolbar");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
