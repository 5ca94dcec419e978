/*
 * Base split button for the theme. It adds Importance, Icon and IconPosition dependency
 * properties. Each time the drop-down opens, it moves keyboard focus to the first focusable
 * element in the drop-down content, searching depth-first through child elements.
 */
using Sage.DesignSystem.Theme.Telerik;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    public abstract class SageSplitButton : RadSplitButton
    {
        /// <summary>
        /// Defaults to Importance.Primary. There is no CLR wrapper for it here, so it is set from
        /// XAML or through SetValue.
        /// </summary>
        public static readonly DependencyProperty ImportanceProperty =
            DependencyProperty.Register("Importance", typeof(Importance),
                typeof(SageSplitButton), new FrameworkPropertyMetadata {DefaultValue = Importance.Primary});

        public static readonly DependencyProperty IconPositionProperty =
            DependencyProperty.Register("IconPosition", typeof(Dock),
                typeof(SageSplitButton), new FrameworkPropertyMetadata {DefaultValue = Dock.Left});

        /// <summary>
        /// A null default means no icon is set.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(nameof(Icon), typeof(string),
                typeof(SageSplitButton), new FrameworkPropertyMetadata {DefaultValue = null});

        protected SageSplitButton()
        {
            // Subscribed in the base constructor, so every derived split button gets the focus
            // behaviour without wiring it up itself.
            DropDownOpened += OnIsOpenChanged;
        }

        protected void OnIsOpenChanged(object sender, RoutedEventArgs args)
        {
            // IsOpen is checked again so that nothing is focused if the drop-down has already
            // closed by the time the handler runs. Drop-down content that is not a UIElement is
            // skipped.
            if (IsOpen)
            {
                if (DropDownContent is UIElement element) FocusFirstChild(element);
            }
        }

        private static bool FocusFirstChild(UIElement element)
        {
            // Returning true at the first focusable element stops the search in every caller up
            // the recursion. A focusable container therefore takes focus itself instead of passing
            // it to its children.
            if (element.Focusable)
            {
                element.Focus();
                return true;
            }

            foreach (var child in element.ChildrenOfType<UIElement>())
                if (FocusFirstChild(child))
                    return true;

            return false;
        }

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Dock IconPosition
        {
            get => (Dock)GetValue(IconPositionProperty);
            set => SetValue(IconPositionProperty, value);
        }
    }
}
