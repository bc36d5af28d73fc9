/*
 * A window for picking devices and a profile name. The grid shows Items, and users check entries
 * in it. While the window is open, a 100 ms timer enables OK only when a name is set and at least
 * one item is checked. Both buttons raise their event, if subscribed, before closing.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace OnvifLib
{
    public partial class CreateProfiles : RadWindowExtended
    {
        #region Events
        public event EventHandler OkEvent;
        public event EventHandler CancelEvent;
        #endregion

        public System.Collections.ObjectModel.ObservableCollection<CreateProfileItem> Items { get; protected set; }
        public string ProfileName { get; set; }
        /// <summary>
        /// The timer polls because ProfileName raises no change notification, so the button state
        /// must be recomputed on every tick.
        /// </summary>
        private DispatcherTimer Timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(100) };

        public CreateProfiles()
        {
            InitializeComponent();
            Items = new System.Collections.ObjectModel.ObservableCollection<CreateProfileItem>();
            CameraCtrl.ItemsSource = Items;
        }
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs ee)
        {
            Timer.Tick += (s, eee) =>
            {
                // With ProfileName "A" and no item checked, Any is false and OK stays disabled. A
                // null or empty name disables it regardless.
                OkBtn.IsEnabled = !string.IsNullOrEmpty(ProfileName) && Items.Any(e => e.Selected);
            };
            Timer.Start();
            // The timer is stopped with the window, so it neither ticks on nor keeps the window alive.
            Closed += (s, eee) => Timer.Stop();
        }
        #region Methods
        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            if (CancelEvent != null)
            {
                CancelEvent(this, new EventArgs());
            }
            Close();
        }
        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            if (OkEvent != null)
            {
                OkEvent(this, new EventArgs());
            }
            Close();
        }
        #endregion

        public class CreateProfileItem:INotifyPropertyChanged
        {
            private bool _Selected = false;
            public bool Selected
            {
                get { return _Selected; }
                set
                {
                    // The event is raised on every set, even when the value is unchanged.
                    _Selected = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Selected"));
                    }
                }
            }
            public IDevice Device { get; set; }
            #region PropertyChanged
            public event PropertyChangedEventHandler PropertyChanged;
            #endregion
        }
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The click is ignored if the box is outside a grid row or its row maps to no
            // CreateProfileItem.
            GridViewRow rowItem = (sender as FrameworkElement).ParentOfType<GridViewRow>();
            if (rowItem == null)
                return;
            CreateProfileItem it = CameraCtrl.ItemContainerGenerator.ItemFromContainer(rowItem) as CreateProfileItem;
            if (it == null)
                return;
            // Only a click in a selected row spreads that row's current Selected value to all
            // selected rows, so one click can check or uncheck many.
            if (rowItem.IsSelected)
            {
                var value = it.Selected;
                foreach (var item in CameraCtrl.SelectedItems)
                {
                    (item as CreateProfileItem).Selected = value;
                }
            }
        }
    }
}
