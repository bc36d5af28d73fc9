/*
 * Code-behind for a provisioning view that keeps the Editing flags of two converters in its
 * resources in step with messenger broadcasts. Focusing the IP text box sets the IP sequence
 * converter's flag. Losing focus clears both converters' flags, while clicking the DHCP checkbox
 * clears only the name converter's flag, and each then sends SelectedDevicesChangedMessage.
 * Checking the add-device box broadcasts its state only while that box is visible.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using DeploymentTool.Converters;
using DeploymentTool.Messages;


namespace DeploymentTool.Layouts
{
    /// <summary>
    /// Interaction logic for DeviceProvisioning.xaml
    /// </summary>
    public partial class DeviceProvisioning : UserControl
    {     
        #region ctor
        /// <summary>
        /// DeviceProvisioning
        /// </summary>
        public DeviceProvisioning()
        {
            InitializeComponent();
        }
        #endregion

        #region mouse events
        private void DhcpCheckBox_Click(object sender, RoutedEventArgs e)
        {
            (Resources["SelectedDevicesToPropertyNameConverter"] as SelectedDevicesToPropertyNameConverter).Editing = false;
            // Editing is reset before the message goes out, so any handler that converts again
            // sees the flag already false.
            Messenger.Default.Send<SelectedDevicesChangedMessage>(new SelectedDevicesChangedMessage());
        }

        private void RadWatermarkTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            (Resources["SelectedDevicesToPropertyNameConverter"] as SelectedDevicesToPropertyNameConverter).Editing = false;
            (Resources["SelectedDevicesToPropertyIpSeqConverter"] as SelectedDevicesToPropertyIpSeqConverter).Editing = false;
            Messenger.Default.Send<SelectedDevicesChangedMessage>(new SelectedDevicesChangedMessage());
        }

        private void chAddDevice_Checked(object sender, RoutedEventArgs e)
        {
            // A Checked event raised while the box is not visible sends nothing.
            if (chAddDevice.IsVisible)
            {
                Messenger.Default.Send<AddDeviceCheckedMessage>(new AddDeviceCheckedMessage(chAddDevice.IsChecked));
            }
        }

        private void RadWatermarkTextBoxIpAddress_GotFocus(object sender, RoutedEventArgs e)
        {
            (Resources["SelectedDevicesToPropertyIpSeqConverter"] as SelectedDevicesToPropertyIpSeqConverter).Editing = true;
        }
        #endregion
    }
}
