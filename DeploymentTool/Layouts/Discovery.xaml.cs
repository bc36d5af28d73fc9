/*
 * Code-behind for the device discovery grid. It reacts to string messages from the messenger by
 * changing the grid selection or clearing filters. As the user types, it builds one OR-combined
 * text filter across many device columns and keeps the prior selection across refiltering. The
 * collapsible panel opens by itself the first time a device is selected, and collapsing and
 * expanding it saves and restores the splitter row height. On load it hands the grid to a
 * DiscoveryViewModel data context, and double-clicking a row asks that view model to open the
 * device's configuration page.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using DeploymentTool.Messages;
using DeploymentTool.Utilities;
using DeploymentTool.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using ZensaLix.DeploymentTool.UI.Theme.Controls;
using ZensaLix.DeploymentTool.UI.Theme.Icons;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace DeploymentTool.Layouts
{
    public partial class Discovery : UserControl
    {
        /// <summary>
        /// Stays true until the filter box first gets focus; while it is true, text changes are
        /// ignored and no filter is built.
        /// </summary>
        private bool defaultFilterText = true;
        /// <summary>
        /// One composite descriptor is reused for every keystroke: its children are rebuilt each
        /// time, and it is added to the grid only when missing.
        /// </summary>
        private CompositeFilterDescriptor compositeDescriptor = new CompositeFilterDescriptor();

        public Discovery()
        {
            InitializeComponent();
            Messenger.Default.Register<StringMessage>(this, ManageStringMessages);
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            //pass a reference of the devices grid to the Discovery Viewmodel, needed for scrolling functionality
            if (DataContext is DiscoveryViewModel)
            {
                ((DiscoveryViewModel)DataContext).Grid = DeviceListCtrl;
            }
        }

        private void ManageStringMessages(StringMessage m)
        {
            switch (m.Message)
            {
                case MessageConstants.UnselectAllButUnmodified:
                    //unselect all the devices that do not have a pending change
                    var selection = new ObservableCollection<object>(DeviceListCtrl.SelectedItems);
                    // The selection was copied just before this because UnselectAll empties the
                    // grid's live SelectedItems. Modified devices drop out, and the rest are
                    // selected again.
                    DeviceListCtrl.UnselectAll();
                    if (selection != null && selection.Count > 0)
                    {
                        foreach (var item in selection)
                        {
                            if (!(item as Device).IsModified)
                            {
                                DeviceListCtrl.SelectedItems.Add(item);
                            }
                        }
                    }
                    break;
                case MessageConstants.UnselectAll:
                    DeviceListCtrl.UnselectAll();
                    break;
                case MessageConstants.SelectAll:
                    DeviceListCtrl.SelectAll();
                    break;
                case MessageConstants.ClearFilter:
                    ClearTextFilter();
                    break;
                case MessageConstants.ClearFilters:
                    ClearFilters();
                    break;
            }
        }

        private void DeviceListCtrl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            //expand the pannel!!
            ExpandCollapsablePanelFirstTime(DeviceListCtrl.SelectedItems.Count);
        }

        /// <summary>
        /// Opens the panel at most once: after the first selection of one or more devices the flag
        /// stays set, so later selections leave the panel as the user left it. A selection of zero
        /// items does nothing.
        /// </summary>
        private void ExpandCollapsablePanelFirstTime(int numberOfSelectedDevices)
        {
            if (_isCollapsablePanelExpandedFirstTime)
                return;

            if (numberOfSelectedDevices > 0)
            {
                collapsablePanel.IsCollapsed = false;
                _isCollapsablePanelExpandedFirstTime = true;
            }
        }

        /// <summary>
        /// Builds a case-insensitive Contains filter for the typed text on fifteen device
        /// properties, combined with OR, so a row stays visible when any one of them matches. The
        /// selection is saved before filtering and restored afterwards for the items still in the
        /// filtered list.
        /// </summary>
        private void FilterText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (defaultFilterText)
                return;

            var selection = new ObservableCollection<object>(DeviceListCtrl.SelectedItems);

            var current = DeviceListCtrl.SelectedItem;

            // Notifications are suspended so the grid refilters once after all children are
            // replaced, not once per added descriptor.
            DeviceListCtrl.FilterDescriptors.SuspendNotifications();

            compositeDescriptor.LogicalOperator = FilterCompositionLogicalOperator.Or;
            compositeDescriptor.FilterDescriptors.Clear();
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("DisplayBrand", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("Model", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("Name", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("Version", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("MACAddress", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("SerialNumber", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("IpAddress", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("Netmask", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("Gateway", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("DNS1", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("DNS2", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("AddedStr", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("DHCPStr", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("StatusDescription", FilterOperator.Contains, FilterText.Text, false));
            compositeDescriptor.FilterDescriptors.Add(new FilterDescriptor("StationIDStr", FilterOperator.Contains, FilterText.Text, false));

            // The same descriptor instance persists, so it is added only on the first change or
            // after ClearFilters has removed it.
            if (!DeviceListCtrl.FilterDescriptors.Contains(compositeDescriptor))
            {
                DeviceListCtrl.FilterDescriptors.Add(compositeDescriptor);
            }

            DeviceListCtrl.FilterDescriptors.ResumeNotifications();

            //restore the selected device
            if (current != null && DeviceListCtrl.Items.Contains(current))
            {
                // The current item is re-selected first to keep it as SelectedItem; the loop below
                // then adds back the rest of the saved selection that survived the filter.
                DeviceListCtrl.SelectedItem = current;
            }

            if (selection != null && selection.Count > 0)
            {
                foreach (var item in selection)
                {
                    if (DeviceListCtrl.Items.Contains(item))
                    {
                        DeviceListCtrl.SelectedItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// The first focus empties the box while defaultFilterText is still true, so the
        /// TextChanged this fires returns without filtering. Only afterwards does the flag turn
        /// false and typing start to filter.
        /// </summary>
        private void FilterText_GotFocus(object sender, RoutedEventArgs e)
        {
            if (defaultFilterText)
                ClearTextFilter();
            defaultFilterText = false;
        }

        private void ClearTextFilter()
        {
            FilterText.Text = "";
        }

        /// <summary>
        /// Clears every column filter and the text box inside one notification batch.
        /// ClearTextFilter can fire TextChanged and re-add the composite with empty text, so
        /// FilterDescriptors.Clear must run after it to remove that descriptor too.
        /// </summary>
        private void ClearFilters()
        {
            DeviceListCtrl.FilterDescriptors.SuspendNotifications();
            foreach (var column in DeviceListCtrl.Columns)
            {
                column.ClearFilters();
            }

            ClearTextFilter();
            DeviceListCtrl.FilterDescriptors.Clear();
            DeviceListCtrl.FilterDescriptors.ResumeNotifications();
        }

        private void ClearFilterBtn_MouseEnter(object sender, MouseEventArgs e)
        {
            ClearTextFilterBtnIcon.State = "MouseOver";
        }

        private void ClearFilterBtn_MouseLeave(object sender, MouseEventArgs e)
        {
            ClearTextFilterBtnIcon.State = "Normal";
        }

        /// <summary>
        /// Each time the grid reports it was filtered, a DeviceGridFilteredMessage is broadcast on
        /// the default messenger.
        /// </summary>
        private void DeviceListCtrl_Filtered(object sender, GridViewFilteredEventArgs e)
        {
            Messenger.Default.Send(new DeviceGridFilteredMessage());
        }

        /// <summary>
        /// Only double-clicks inside a data cell count. The click source is walked up to its
        /// GridViewCell and that cell's row, so clicks on headers or empty space find no row and
        /// are ignored. The view model call is skipped when the data context is not a
        /// DiscoveryViewModel.
        /// </summary>
        private void DeviceListCtrl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var element = e.OriginalSource as FrameworkElement;
            var dataRow = (element?.ParentOfType<GridViewCell>())?.ParentRow;
            if (dataRow != null)
            {
                var device = DeviceListCtrl.ItemContainerGenerator.ItemFromContainer(dataRow) as Device;
                (DataContext as DiscoveryViewModel)?.OpenDeviceConfigPage(device);
            }
        }

        /// <summary>
        /// When collapsed is true the panel has been collapsed, when false it has been expanded.
        /// </summary>
        void collapsablePanel_CollapsedChanged(object source, bool collapsed)
        {
            // when the panel is expanded
            if (!collapsed)
            {   //we restored its original state
                //the grid splitter row height
                if (LastSplitterRowHeight.HasValue)
                {
                    SplitterRow.Height = LastSplitterRowHeight.Value;
                }

                //and we scroll to the selected device
                if (DeviceListCtrl.SelectedItem != null)
                {
                    //we do it in the next tic, so the panel is fully expanded before scrolling so we make sure we navigate correctly
                    DispatcherTimer timer = new DispatcherTimer();
                    timer.Interval = TimeSpan.FromMilliseconds(1);
                    // The timer stops itself on its first tick, so the scroll runs once, and it
                    // reads SelectedItem at tick time rather than when the timer was created.
                    timer.Tick += (s, e) => { timer.Stop(); DeviceListCtrl.ScrollIntoView(DeviceListCtrl.SelectedItem); };
                    timer.Start();
                }
            }
            else //when collapsed
            {   // we save the original height value for the grid splitter
                // The height is saved only on collapse, so an expand with no earlier collapse
                // leaves the splitter row unchanged.
                LastSplitterRowHeight = SplitterRow.Height;
                //and make it auto size because when collapsed, the grid splitter is 'full' behind the panel
                SplitterRow.Height = new GridLength(1, GridUnitType.Auto);
            }
        }

        /// <summary>
        /// Set by the first automatic expansion and never cleared in this class.
        /// </summary>
        private bool _isCollapsablePanelExpandedFirstTime = false;
        private GridLength? LastSplitterRowHeight = null;
    }
}
