// Stand-in for Telerik UI for WPF, written from the program's calls: the grid's row and cell
// containers and the arguments of its events.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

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
    /// A grid row; its template (Themes/Generic.xaml) makes its cells GridViewCell.
    /// </summary>
    public class GridViewRow : DataGridRow
    {
        static GridViewRow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridViewRow), new FrameworkPropertyMetadata(typeof(GridViewRow)));
        }

        public GridViewRow()
        {
            Loaded += (s, e) => (ItemsControl.ItemsControlFromItemContainer(this) as RadGridView)?.OnRowLoaded(this);
        }
    }

    public class GridViewCell : DataGridCell
    {
        public new GridViewColumn Column => base.Column as GridViewColumn;

        public GridViewDataColumn DataColumn => base.Column as GridViewDataColumn;

        public GridViewRow ParentRow => DataGridRow.GetRowContainingElement(this) as GridViewRow;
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
            var cell = (GridViewCell)element;
            var selector = cell.Column?.CellStyleSelector;
            if (selector != null)
            {
                cell.Style = selector.SelectStyle(item, cell);
            }
        }
    }
}
