// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): visual-tree and collection extension methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public static class ChildrenOfTypeExtensions
    {
        /// <summary>All visual descendants of the given type, depth first.</summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
            {
                yield break;
            }
            var count = VisualTreeHelper.GetChildrenCount(element);
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (child is T match)
                {
                    yield return match;
                }
                foreach (var descendant in ChildrenOfType<T>(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>The first visual descendant of the given type whose Name is <paramref name="name"/>.</summary>
        public static T FindChild<T>(this DependencyObject element, string name) where T : FrameworkElement
        {
            return element.ChildrenOfType<T>().FirstOrDefault(c => c.Name == name);
        }
    }

    public static class ParentOfTypeExtensions
    {
        /// <summary>The ancestors of the element, nearest first (visual parent, else logical parent).</summary>
        public static IEnumerable<DependencyObject> GetParents(this DependencyObject element)
        {
            var current = GetParent(element);
            while (current != null)
            {
                yield return current;
                current = GetParent(current);
            }
        }

        public static T GetVisualParent<T>(this DependencyObject element) where T : DependencyObject
        {
            return element.GetParents().OfType<T>().FirstOrDefault();
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                var parent = VisualTreeHelper.GetParent(element);
                if (parent != null)
                {
                    return parent;
                }
            }
            return LogicalTreeHelper.GetParent(element);
        }
    }

    public static class CollectionExtensions
    {
        /// <summary>Removes every item that matches the condition.</summary>
        public static void RemoveAll<T>(this ICollection<T> collection, Func<T, bool> condition)
        {
            foreach (var item in collection.Where(condition).ToList())
            {
                collection.Remove(item);
            }
        }
    }
}

namespace Telerik.Windows.Diagrams.Core
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
