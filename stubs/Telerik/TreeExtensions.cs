// Stand-in for Telerik UI for WPF, written from the program's calls: the tree-walking extension
// methods the program uses to find grid rows, cells, tab items and scroll viewers.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public static class TreeExtensions
    {
        /// <summary>
        /// Every visual descendant of type T, depth first, the element itself left out.
        /// </summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var found = new List<T>();
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
                {
                    var child = VisualTreeHelper.GetChild(element, i);
                    if (child is T)
                    {
                        found.Add((T)child);
                    }
                    found.AddRange(child.ChildrenOfType<T>());
                }
            }
            return found;
        }

        /// <summary>
        /// The nearest ancestor of type T, up the visual tree (the logical tree for content
        /// elements), or null.
        /// </summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var parent = element == null ? null : GetParent(element);
            while (parent != null && !(parent is T))
            {
                parent = GetParent(parent);
            }
            return (T)parent;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            return element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }
    }
}
