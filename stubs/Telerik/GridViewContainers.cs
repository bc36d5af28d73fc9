// Stand-in for Telerik UI for WPF, written from the program's calls: the grid's row and cell
// containers and the arguments of its events.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewFilteredEventArgs : EventArgs
    {
    }

    public class RowLoadedEventArgs : EventArgs
    {
        public RowLoadedEventArgs(DataGridRow row)
        {
            Row = row;
        }

        public DataGridRow Row { get; }
    }

    /// <summary>
    /// A grid row; its template (Themes/Generic.xaml) makes its cells GridViewCell. The grid's
    /// RowStyleSelector chooses its style again whenever its item or a property of it changes.
    /// </summary>
    public class GridViewRow : DataGridRow
    {
        private readonly EventHandler<PropertyChangedEventArgs> itemChanged;

        static GridViewRow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridViewRow), new FrameworkPropertyMetadata(typeof(GridViewRow)));
        }

        public GridViewRow()
        {
            itemChanged = (s, e) => ItemWatch.OnDispatcher(this, SelectStyle);
            Loaded += (s, e) => (ItemsControl.ItemsControlFromItemContainer(this) as RadGridView)?.OnRowLoaded(this);
            DataContextChanged += (s, e) =>
            {
                ItemWatch.Watch(e.OldValue, e.NewValue, itemChanged);
                SelectStyle();
            };
        }

        private void SelectStyle()
        {
            var selector = (ItemsControl.ItemsControlFromItemContainer(this) as DataGrid)?.RowStyleSelector;
            if (selector != null)
            {
                Style = selector.SelectStyle(Item, this);
            }
        }
    }

    /// <summary>
    /// A grid cell; its column's CellStyleSelector chooses its style again whenever its item or a
    /// property of it changes.
    /// </summary>
    public class GridViewCell : DataGridCell
    {
        private readonly EventHandler<PropertyChangedEventArgs> itemChanged;

        public GridViewCell()
        {
            itemChanged = (s, e) => ItemWatch.OnDispatcher(this, SelectStyle);
            DataContextChanged += (s, e) =>
            {
                ItemWatch.Watch(e.OldValue, e.NewValue, itemChanged);
                SelectStyle();
            };
        }

        public new GridViewColumn Column => base.Column as GridViewColumn;

        public GridViewDataColumn DataColumn => base.Column as GridViewDataColumn;

        public GridViewRow ParentRow => DataGridRow.GetRowContainingElement(this) as GridViewRow;

        internal void SelectStyle()
        {
            var selector = Column?.CellStyleSelector;
            if (selector != null)
            {
                Style = selector.SelectStyle(DataContext, this);
            }
        }
    }

    internal static class ItemWatch
    {
        /// <summary>
        /// Moves a weak PropertyChanged handler from the old item to the new one.
        /// </summary>
        public static void Watch(object oldItem, object newItem, EventHandler<PropertyChangedEventArgs> handler)
        {
            if (oldItem is INotifyPropertyChanged oldSource)
            {
                PropertyChangedEventManager.RemoveHandler(oldSource, handler, string.Empty);
            }
            if (newItem is INotifyPropertyChanged newSource)
            {
                PropertyChangedEventManager.AddHandler(newSource, handler, string.Empty);
            }
        }

        /// <summary>
        /// Runs action on the element's thread; items may change on other threads.
        /// </summary>
        public static void OnDispatcher(DispatcherObject element, Action action)
        {
            if (element.Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                element.Dispatcher.BeginInvoke(action);
            }
        }
    }

    /// <summary>
    /// The cells presenter of GridViewRow's template: makes GridViewCell containers and gives
    /// each the style its column's CellStyleSelector chooses.
    /// </summary>
    public class GridViewCellsPresenter : DataGridCellsPresenter
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridViewCell();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((GridViewCell)element).SelectStyle();
        }
    }
}
