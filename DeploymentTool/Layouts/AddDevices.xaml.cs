/*
 * Code-behind for the device-adding grid view. It sets the grid's scroll bars to automatic and
 * listens on the default messenger for a model-changed string message that makes it refit column
 * widths. Before the select-all checkbox acts, it copies the grid's current items into the
 * discovery view model's FilteredItems. It also stops double clicks on resource checkboxes from
 * going further.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using GalaSoft.MvvmLight.Messaging;
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using DeploymentTool.ViewModel.AddDevices;
using DeploymentTool.ViewModel;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace DeploymentTool.Layouts
{
    /// <summary>
    /// Interaction logic for AddDevices.xaml
    /// </summary>
    public partial class AddDevices : UserControl
    {
        #region ctor
        public AddDevices()
        {
            InitializeComponent();

            ScrollViewer.SetHorizontalScrollBarVisibility(AddDevicesListViewHLV, ScrollBarVisibility.Auto);
            ScrollViewer.SetVerticalScrollBarVisibility(AddDevicesListViewHLV, ScrollBarVisibility.Auto);
            // Only StringMessage instances reach ManageStringMessages, and any message text other
            // than AddDevicesModelChanged passes through its switch without effect.
            Messenger.Default.Register<StringMessage>(this, ManageStringMessages);
        }
        #endregion

        #region private methods
        /// <summary>
        ///  ManageStringMessages event
        /// </summary>
        /// <param name="m"></param>
        private void ManageStringMessages(StringMessage m)
        {
            switch (m.Message)
            {
                case MessageConstants.AddDevicesModelChanged:
                    // Columns are collapsed to zero and a layout pass is forced first, so the
                    // following Auto width is measured from a fresh layout rather than from widths
                    // fitted to earlier data.
                    AddDevicesListViewHLV.Columns.OfType<Telerik.Windows.Controls.GridViewColumn>().ToList().ForEach(c => c.Width = 0);
                    AddDevicesListViewHLV.UpdateLayout();
                    AddDevicesListViewHLV.Columns.OfType<Telerik.Windows.Controls.GridViewColumn>().ToList().ForEach(c => c.Width = new GridViewLength(1, GridViewLengthUnitType.Auto));
                    break;
            }
        }

        /// <summary>
        /// on CheckBoxAllDevices PreviewMouseDown
        /// Fills the FilteredItems of the discovery view model with the devices shown in the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxAllDevices_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The locator comes from application resources under the key Locator; a missing
            // resource gives null here, which then fails on the next line.
            var locator = (ViewModelLocator)Application.Current.TryFindResource("Locator");
            // A new collection replaces the previous one rather than clearing it, so FilteredItems
            // holds only what the grid's Items exposes at this moment.
            locator.DiscoveryViewModel.FilteredItems = new ObservableCollection<DeviceViewModel>();
            foreach (var item in AddDevicesListViewHLV.Items)
            {
                // Items that are not DeviceViewModel are skipped.
                if (item is DeviceViewModel)
                {
                    locator.DiscoveryViewModel.FilteredItems.Add(item as DeviceViewModel);
                }
            }
        }
        #endregion


        #region MOUSE event handlers
        private void ResourceCheckBox_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Marking the double click handled stops it from routing further.
            e.Handled = true;
        }       
        
        private void ResourceCheckBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A ClickCount of 2 is the second press of a double click; handling it keeps that
            // quick second press from toggling the checkbox again.
            if (e.ClickCount == 2)
            {
                e.Handled = true;
            }            
        }
        #endregion
    }
}
