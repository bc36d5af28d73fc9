// Stand-in for Telerik UI for WPF, written from the program's calls: the filter descriptors the
// program builds and hands to RadGridView, which keeps the rows that satisfy all of them.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Telerik.Windows.Data
{
    public interface IFilterDescriptor
    {
        bool SatisfiesFilter(object item);
    }

    public enum FilterOperator
    {
        Contains
    }

    public enum FilterCompositionLogicalOperator
    {
        And,
        Or
    }

    /// <summary>
    /// Descriptors whose change notifications can be held back, so that a batch of changes
    /// filters the rows once: ResumeNotifications then reports one reset.
    /// </summary>
    public class FilterDescriptorCollection : ObservableCollection<IFilterDescriptor>
    {
        private int suspended;

        public void SuspendNotifications()
        {
            suspended++;
        }

        public void ResumeNotifications()
        {
            if (suspended > 0 && --suspended == 0)
            {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (suspended == 0)
            {
                base.OnCollectionChanged(e);
            }
        }
    }

    /// <summary>
    /// Compares the value of one property of the item (a dotted path) with a value.
    /// </summary>
    public class FilterDescriptor : IFilterDescriptor
    {
        public FilterDescriptor(string member, FilterOperator filterOperator, object value, bool isCaseSensitive)
        {
            Member = member;
            Operator = filterOperator;
            Value = value;
            IsCaseSensitive = isCaseSensitive;
        }

        public string Member { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
        public bool IsCaseSensitive { get; set; }

        public bool SatisfiesFilter(object item)
        {
            var text = Convert.ToString(GetMemberValue(item, Member)) ?? string.Empty;
            var value = Convert.ToString(Value) ?? string.Empty;
            return text.IndexOf(value, IsCaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// The value at a dotted property path of item; null when a step is missing or null.
        /// </summary>
        internal static object GetMemberValue(object item, string path)
        {
            foreach (var name in (path ?? string.Empty).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                item = item?.GetType().GetProperty(name)?.GetValue(item, null);
            }
            return item;
        }
    }

    /// <summary>
    /// Joins its descriptors with And (all must hold) or Or (one must hold); an empty composite
    /// keeps every item.
    /// </summary>
    public class CompositeFilterDescriptor : IFilterDescriptor
    {
        public FilterCompositionLogicalOperator LogicalOperator { get; set; }

        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();

        public bool SatisfiesFilter(object item)
        {
            if (FilterDescriptors.Count == 0)
            {
                return true;
            }
            return LogicalOperator == FilterCompositionLogicalOperator.Or ? FilterDescriptors.Any(d => d.SatisfiesFilter(item)) : FilterDescriptors.All(d => d.SatisfiesFilter(item));
        }
    }
}
