/*
 * Maps a device operation status to a status icon for a grid column. In-progress steps show
 * Working, finished steps Ok, aborted or failed runs Error, queued work Pending, and the two
 * FromField statuses Changed. None, any status not listed and any value that is not a DeviceStatus
 * give null, so the cell shows no icon.
 */
namespace DeploymentTool.Converters
{
    using ZensaLix.DeploymentTool.UI.Theme.Icons;
    using System;
    using System.Windows.Data;

    /// <summary>
    /// A converter that returns an icon based on the operation status.
    /// Used to display the device status in the GridView column.
    /// </summary>
    public class OperationStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DeviceStatus)
            {
                switch ((DeviceStatus)value)
                {
                    case DeviceStatus.None:
                        return null;

                    case DeviceStatus.OpeningFirmware:
                    case DeviceStatus.SendingNetworkParameters:
                    case DeviceStatus.SendingFirmware:
                    case DeviceStatus.FirmwareSent:
                    case DeviceStatus.AddingToDvr:
                        // A new IconStatus is built on every call, so no two cells share an
                        // instance.
                        return new IconStatus() { State = "Working" };

                    // The finished counterparts of the sending and adding steps above map to Ok,
                    // so a step's icon switches from Working to Ok when its status advances.
                    case DeviceStatus.NetworkParametersSent:
                    case DeviceStatus.AddedToDvr:
                    case DeviceStatus.FirmwareInstalled:
                    case DeviceStatus.Completed:
                        return new IconStatus() { State = "Ok" };

                    case DeviceStatus.Aborted:
                    case DeviceStatus.Error:
                        return new IconStatus() { State = "Error" };

                    case DeviceStatus.FirmwareQueued:
                    case DeviceStatus.AddToDvrQueued:
                        return new IconStatus() { State = "Pending" };

                    case DeviceStatus.ConfigurationChangedFromField:
                    case DeviceStatus.FirmwareChangedFromField:
                        return new IconStatus() { State = "Changed" };

                    default:
                        return null;
                }
            }
            else return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Status icons are display-only, so this binding must be one-way.
            throw new NotImplementedException();
        }
    }
}
