/*
 * Mirrors a RadGridView's selection into a bound ObservableCollection<Device>. OnAttached
 * subscribes to SelectionChanged, whose added and removed items are copied into SelectedItems. It
 * also registers an ItemsSource value-changed callback that empties the collection when the grid
 * gets a new source. OnDetaching unregisters both. The collection comes from the binding, and
 * while SelectedItems is null no selection change is recorded.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using Telerik.Windows.Controls;

namespace DeploymentTool.Behavior
{
    public class MultiSelectBehavior : Behavior<RadGridView>
    {
        private RadGridView Grid => this.AssociatedObject;

        /// <summary>
        /// Registered as a dependency property so the view can bind SelectedItems to a view-model
        /// collection. No default value is given, so it stays null until bound.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(nameof(SelectedItems), typeof(ObservableCollection<Device>), typeof(MultiSelectBehavior));

        public ObservableCollection<Device> SelectedItems
        {
            get => (ObservableCollection<Device>)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            Grid.SelectionChanged += Grid_SelectionChanged;

            // The descriptor keeps the handler registered for this grid, so the matching
            // RemoveValueChanged in OnDetaching is needed to release it.
            DependencyPropertyDescriptor.FromProperty(DataControl.ItemsSourceProperty, typeof(RadGridView))?.AddValueChanged(Grid, ItemsSourceChanged);
        }

        /// <summary>
        /// It's a workaround in order to clear the selection of the grid since the grid is not clearing it internally
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemsSourceChanged(object sender, System.EventArgs e)
        {
            SelectedItems?.Clear();
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            Grid.SelectionChanged -= Grid_SelectionChanged;

            DependencyPropertyDescriptor.FromProperty(DataControl.ItemsSourceProperty, typeof(RadGridView))?.RemoveValueChanged(Grid, ItemsSourceChanged);
        }

        private void Grid_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0 && SelectedItems != null)
            {
                // Each added item is cast to Device, so a row of another type makes the cast
                // throw.
                foreach (Device item in e.AddedItems)
                {
                    SelectedItems.Add(item);
                }
            }
            if (e.RemovedItems != null && e.RemovedItems.Count > 0 && SelectedItems != null)
            {
                foreach (Device item in e.RemovedItems)
                {
                    // Removing an item that is not in the collection is not an error:
                    // ObservableCollection.Remove just returns false.
                    SelectedItems.Remove(item);
                }
            }
        }
    }
}
