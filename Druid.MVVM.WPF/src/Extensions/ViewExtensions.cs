/*
 * Helpers over views and WPF element trees. ViewExtensions hands the embedding and removal of
 * overlaid views to the IView itself. DependencyObjectExtensions walks upward for an ancestor and
 * downward for descendants of a given type. The upward walk prefers the visual parent and falls
 * back to the logical parent. The downward walks use only the visual tree, so they find nothing
 * below an element whose visual children have not yet been built.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Druid.MVVM.WPF.Controls;
using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>Lays the element over the view's content until it closes or RemoveEmbeddedView is called.</summary>
        public static void ShowEmbeddedView(this IView owner, UIElement view, AnimationTypeEnum animation = AnimationTypeEnum.FadeIn)
        {
            // The animation is passed on unchanged, with FadeIn as the default.
            owner.EmbedView(view, animation);
        }

        public static void RemoveEmbeddedView(this IView owner)
        {
            owner.RemoveEmbeddedView();
        }
    }

    public static class DependencyObjectExtensions
    {
        /// <summary>The nearest ancestor of the given type (visual parent, else logical parent).</summary>
        public static T FindParent<T>(this DependencyObject element) where T : DependencyObject
        {
            var current = GetParent(element);
            // The start element itself is never tested: the walk begins at its parent and returns
            // null when it runs out of parents.
            while (current != null && !(current is T))
            {
                current = GetParent(current);
            }
            return current as T;
        }

        /// <summary>The visual descendants of the given type, depth first in tree order.</summary>
        public static System.Collections.Generic.IEnumerable<T> GetVisualChildren<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
            {
                yield break;
            }
            // Only Visual and Visual3D have visual children, and VisualTreeHelper throws for other
            // objects, so any other DependencyObject counts as a leaf.
            var count = element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetChildrenCount(element) : 0;
            for (var i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                // A match is yielded before its own descendants, and those descendants are still
                // searched, so nested matches are all returned.
                if (child is T match)
                {
                    yield return match;
                }
                foreach (var descendant in child.GetVisualChildren<T>())
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>The first visual descendant of the given type, breadth first.</summary>
        public static T FindChildByType<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
            {
                return null;
            }
            var queue = new System.Collections.Generic.Queue<DependencyObject>();
            // The root is queued, but only its children are tested, so the element itself is never
            // returned even when it is a T.
            queue.Enqueue(element);
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                var count = current is Visual || current is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetChildrenCount(current) : 0;
                for (var i = 0; i < count; i++)
                {
                    var child = VisualTreeHelper.GetChild(current, i);
                    if (child is T match)
                    {
                        return match;
                    }
                    // The search is level by level, so a match nearer the root wins over a deeper
                    // one in an earlier branch.
                    queue.Enqueue(child);
                }
            }
            return null;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }
            var parent = element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(element) : null;
            // An element with no visual parent, or a non-visual one, falls back to its logical
            // parent; this is null at the top of both trees.
            return parent ?? LogicalTreeHelper.GetParent(element);
        }
    }
}
