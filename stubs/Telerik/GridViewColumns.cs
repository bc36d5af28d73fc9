// Stand-in for Telerik UI for WPF, written from the program's calls: the grid's columns, their
// widths and their per-column filters.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public enum GridViewLengthUnitType
    {
        Auto,
        Pixel,
        Star
    }

    /// <summary>
    /// A column width; converts to the DataGrid's width, so columns take it as their Width.
    /// </summary>
    public struct GridViewLength
    {
        public GridViewLength(double value, GridViewLengthUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public double Value { get; }
        public GridViewLengthUnitType UnitType { get; }

        public static implicit operator DataGridLength(GridViewLength length)
        {
            return new DataGridLength(length.Value, (DataGridLengthUnitType)Enum.Parse(typeof(DataGridLengthUnitType), length.UnitType.ToString()));
        }
    }

    /// <summary>
    /// A column known by its UniqueName, with an optional style selector for its cells and a
    /// filter on the distinct values of its cells.
    /// </summary>
    public abstract class GridViewColumn : DataGridColumn
    {
        private ColumnFilterDescriptor columnFilterDescriptor;

        public string UniqueName { get; set; }

        public StyleSelector CellStyleSelector { get; set; }

        public ColumnFilterDescriptor ColumnFilterDescriptor => columnFilterDescriptor ?? (columnFilterDescriptor = new ColumnFilterDescriptor(this));

        internal RadGridView Owner { get; set; }

        public void ClearFilters()
        {
            ColumnFilterDescriptor.DistinctFilter.Clear();
        }

        internal virtual object GetValue(object item)
        {
            return null;
        }
    }

    /// <summary>
    /// A column showing the member DataMemberBinding names, as text or through CellTemplate, the
    /// same in edit mode. A templated column is never put in edit mode: the controls of its
    /// template edit the item themselves.
    /// </summary>
    public class GridViewDataColumn : GridViewColumn
    {
        private Binding dataMemberBinding;
        private DataTemplate cellTemplate;

        public Binding DataMemberBinding
        {
            get => dataMemberBinding;
            set
            {
                dataMemberBinding = value;
                SortMemberPath = value?.Path?.Path;
                UniqueName = UniqueName ?? value?.Path?.Path;
                CoerceValue(IsReadOnlyProperty);
            }
        }

        public DataTemplate CellTemplate
        {
            get => cellTemplate;
            set
            {
                cellTemplate = value;
                CoerceValue(IsReadOnlyProperty);
            }
        }

        protected override bool OnCoerceIsReadOnly(bool baseValue)
        {
            return base.OnCoerceIsReadOnly(baseValue) || CellTemplate != null || DataMemberBinding == null;
        }

        internal override object GetValue(object item)
        {
            return FilterDescriptor.GetMemberValue(item, DataMemberBinding?.Path?.Path);
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null)
            {
                var presenter = new ContentPresenter { ContentTemplate = CellTemplate };
                presenter.SetBinding(ContentPresenter.ContentProperty, new Binding());
                return presenter;
            }
            var text = new TextBlock();
            if (DataMemberBinding != null)
            {
                text.SetBinding(TextBlock.TextProperty, DataMemberBinding);
            }
            return text;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return GenerateElement(cell, dataItem);
        }
    }

    /// <summary>
    /// The distinct cell values a column filter lets through; none means no filtering.
    /// </summary>
    public class DistinctValuesFilterDescriptor
    {
        private readonly ColumnFilterDescriptor owner;

        internal DistinctValuesFilterDescriptor(ColumnFilterDescriptor owner)
        {
            this.owner = owner;
        }

        internal List<object> Values { get; } = new List<object>();

        public void Clear()
        {
            Values.Clear();
            owner.Refresh();
        }

        public void AddDistinctValue(object value)
        {
            Values.Add(value);
            owner.Refresh();
        }
    }

    /// <summary>
    /// The filter of one column: keeps the rows whose cell value is one of the distinct values.
    /// The owning grid takes it into its FilterDescriptors while it has values.
    /// </summary>
    public class ColumnFilterDescriptor : IFilterDescriptor
    {
        private readonly GridViewColumn column;
        private int suspended;

        internal ColumnFilterDescriptor(GridViewColumn column)
        {
            this.column = column;
            DistinctFilter = new DistinctValuesFilterDescriptor(this);
        }

        public DistinctValuesFilterDescriptor DistinctFilter { get; }

        internal bool IsActive => DistinctFilter.Values.Count > 0;

        public void SuspendNotifications()
        {
            suspended++;
        }

        public void ResumeNotifications()
        {
            if (suspended > 0 && --suspended == 0)
            {
                Refresh();
            }
        }

        internal void Refresh()
        {
            if (suspended == 0)
            {
                column.Owner?.OnColumnFilterChanged(this);
            }
        }

        public bool SatisfiesFilter(object item)
        {
            var value = column.GetValue(item);
            return !IsActive || DistinctFilter.Values.Exists(v => Equals(v, value));
        }
    }
}
