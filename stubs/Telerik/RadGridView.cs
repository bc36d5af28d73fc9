// Stand-in for Telerik UI for WPF, written from the program's calls: the data grid, built on
// WPF's DataGrid, with the selection collection, filter descriptors and events the program uses.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class DataControl : DataGrid
    {
    }

    public class SelectionChangeEventArgs : SelectionChangedEventArgs
    {
        public SelectionChangeEventArgs(RoutedEvent id, IList removedItems, IList addedItems) : base(id, removedItems, addedItems)
        {
        }
    }

    /// <summary>
    /// A DataGrid whose rows are GridViewRow and cells GridViewCell. SelectedItems is an
    /// observable collection kept in step with the rows the user selects, both ways; Items shows
    /// only the rows that satisfy every descriptor in FilterDescriptors.
    /// </summary>
    public class RadGridView : DataControl
    {
        private bool syncingColumns;
        private bool syncingSelection;

        /// <summary>
        /// The grid shows only the items it is given: no new-item row, and Delete removes none.
        /// </summary>
        static RadGridView()
        {
            CanUserAddRowsProperty.OverrideMetadata(typeof(RadGridView), new FrameworkPropertyMetadata(false));
            CanUserDeleteRowsProperty.OverrideMetadata(typeof(RadGridView), new FrameworkPropertyMetadata(false));
        }

        public RadGridView()
        {
            Columns.CollectionChanged += (s, e) => SyncColumns(true);
            base.Columns.CollectionChanged += (s, e) => SyncColumns(false);
            SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
            FilterDescriptors.CollectionChanged += (s, e) => ApplyFilters();
        }

        /// <summary>
        /// The grid's columns of this library; kept the same as the DataGrid's own columns.
        /// </summary>
        public new ObservableCollection<GridViewColumn> Columns { get; } = new ObservableCollection<GridViewColumn>();

        public new ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();

        public bool ShowGroupPanel { get; set; }

        public new event EventHandler<SelectionChangeEventArgs> SelectionChanged;

        public event EventHandler<GridViewFilteredEventArgs> Filtered;

        public event EventHandler<RowLoadedEventArgs> RowLoaded;

        private void SyncColumns(bool fromOwnColumns)
        {
            if (syncingColumns)
            {
                return;
            }
            syncingColumns = true;
            if (fromOwnColumns)
            {
                foreach (var column in base.Columns.OfType<GridViewColumn>().ToList())
                {
                    base.Columns.Remove(column);
                }
                foreach (var column in Columns)
                {
                    base.Columns.Add(column);
                }
            }
            else
            {
                Columns.Clear();
                foreach (var column in base.Columns.OfType<GridViewColumn>())
                {
                    Columns.Add(column);
                }
            }
            foreach (var column in Columns)
            {
                column.Owner = this;
            }
            syncingColumns = false;
        }

        /// <summary>
        /// Selection made in code through SelectedItems is handed to the DataGrid.
        /// </summary>
        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (syncingSelection)
            {
                return;
            }
            syncingSelection = true;
            try
            {
                if (SelectionMode == DataGridSelectionMode.Single)
                {
                    SelectedItem = SelectedItems.LastOrDefault();
                }
                else
                {
                    foreach (var item in base.SelectedItems.Cast<object>().Except(SelectedItems).ToList())
                    {
                        base.SelectedItems.Remove(item);
                    }
                    foreach (var item in SelectedItems.Except(base.SelectedItems.Cast<object>()).ToList())
                    {
                        base.SelectedItems.Add(item);
                    }
                }
            }
            finally
            {
                syncingSelection = false;
            }
        }

        /// <summary>
        /// Selection made by the user, or by SelectAll, UnselectAll and SelectedItem, is copied
        /// into SelectedItems.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!syncingSelection)
            {
                syncingSelection = true;
                foreach (var item in e.RemovedItems)
                {
                    SelectedItems.Remove(item);
                }
                foreach (var item in e.AddedItems)
                {
                    if (!SelectedItems.Contains(item))
                    {
                        SelectedItems.Add(item);
                    }
                }
                syncingSelection = false;
            }
            SelectionChanged?.Invoke(this, new SelectionChangeEventArgs(e.RoutedEvent, e.RemovedItems, e.AddedItems));
        }

        /// <summary>
        /// Filters Items by the descriptors (an item stays when it satisfies all of them) and
        /// raises Filtered.
        /// </summary>
        private void ApplyFilters()
        {
            var descriptors = FilterDescriptors.ToList();
            // A view refuses a new filter while a row is being edited.
            CommitEdit(DataGridEditingUnit.Row, true);
            Items.Filter = descriptors.Count == 0 ? (Predicate<object>)null : item => descriptors.All(d => d.SatisfiesFilter(item));
            Filtered?.Invoke(this, new GridViewFilteredEventArgs());
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            if (FilterDescriptors.Count > 0)
            {
                ApplyFilters();
            }
        }

        /// <summary>
        /// A column filter joins FilterDescriptors while it holds values and leaves it when
        /// cleared.
        /// </summary>
        internal void OnColumnFilterChanged(ColumnFilterDescriptor descriptor)
        {
            if (!descriptor.IsActive)
            {
                FilterDescriptors.Remove(descriptor);
            }
            else if (!FilterDescriptors.Contains(descriptor))
            {
                FilterDescriptors.Add(descriptor);
            }
            else
            {
                FilterDescriptors.SuspendNotifications();
                FilterDescriptors.ResumeNotifications();
            }
        }

        internal void OnRowLoaded(GridViewRow row)
        {
            RowLoaded?.Invoke(this, new RowLoadedEventArgs(row));
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridViewRow();
        }
    }
}
