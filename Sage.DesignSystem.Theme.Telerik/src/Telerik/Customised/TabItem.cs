/*
 * Shows a focus adorner for this tab item while it has keyboard focus. On focus the item becomes a
 * focus scope and adds an adorner, built from its template's FocusBorder element, to the adorner
 * layer of the nearest Tab ancestor, and it undoes both when focus is lost.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Controls;
using System.Windows.Input;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    public class TabItem : RadTabItem
    {
        private SageFocusAdorner _focusAdorner;

        static TabItem()
        {
            // Makes WPF look up a style keyed by TabItem instead of taking the one for RadTabItem.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (TabItem), new FrameworkPropertyMetadata(typeof (TabItem)));
        }

        public TabItem()
        {
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            FocusManager.SetIsFocusScope(this, true);
            // The adorner goes into the Tab ancestor's layer, and with no Tab ancestor nothing is
            // added.
            Tab tabParent = FindAncestor<Tab>(this);
            if (tabParent != null)
            {
                var layer = AdornerLayer.GetAdornerLayer(tabParent);
                layer?.Add(this.FocusAdorner);
            }

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            FocusManager.SetIsFocusScope(this, false);
            Tab tabParent = FindAncestor<Tab>(this);
            if (tabParent != null)
            {
                var layer = AdornerLayer.GetAdornerLayer(tabParent);
                // Removes the same cached adorner instance that OnGotFocus added.
                layer?.Remove(FocusAdorner);
            }

            base.OnLostFocus(e);
        }

        /// <summary>
        /// The search starts at obj's parent, so obj itself is never returned, and reaching the
        /// root returns null.
        /// </summary>
        public static T FindAncestor<T>(DependencyObject obj) where T : DependencyObject
        {
            if (obj != null)
            {
                var current = obj;
                do
                {
                    current = GetParent(current);

                    if (current is T)
                        return current as T;
                }
                while (current != null);
            }

            return null;
        }

        public static DependencyObject GetParent(DependencyObject obj)
        {
            if (obj == null)
                return null;

            // Content elements are not visuals, so their content parent is tried first and then
            // their logical Parent.
            if (obj is ContentElement)
            {
                DependencyObject parent = ContentOperations.GetParent(obj as ContentElement);
                if (parent != null)
                    return parent;

                return (obj as FrameworkContentElement)?.Parent;
            }

            return System.Windows.Media.VisualTreeHelper.GetParent(obj);
        }

        private SageFocusAdorner FocusAdorner
        {
            get
            {
                // The adorner is created only once the template supplies FocusBorder; until then
                // null is returned and nothing is cached, so later reads try again.
                if (_focusAdorner == null)
                {
                    DependencyObject focusBorder = GetTemplateChild("FocusBorder");
                    if (focusBorder == null)
                    {
                        return null;
                    }

                    _focusAdorner = new SageFocusAdorner(focusBorder as UIElement);
                }
                return _focusAdorner;
            }
        }
    }
}
