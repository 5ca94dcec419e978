/*
 * Base toggle button for the theme. It adds Icon and IconPosition properties, exposes its
 * CornerRadius through IHasCorners, and draws a SageFocusAdorner over itself while it has keyboard
 * focus. The single adorner instance is created in the constructor, added to the adorner layer on
 * focus and removed when focus is lost.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    public abstract class SageToggleButton : RadToggleButton, IHasCorners
    {
        public static readonly DependencyProperty IconPositionProperty =
            DependencyProperty.Register("IconPosition", typeof(Dock),
                typeof(SageToggleButton), new FrameworkPropertyMetadata { DefaultValue = Dock.Left });

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(nameof(Icon), typeof(string),
                typeof(SageToggleButton), new FrameworkPropertyMetadata { DefaultValue = null });

        private readonly SageFocusAdorner _focusAdorner;

        protected SageToggleButton()
        {
            // Created once and reused, so every focus cycle adds and removes the same instance.
            _focusAdorner = new SageFocusAdorner(this);
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // GetAdornerLayer returns null when there is no adorner layer above the button in the
            // visual tree. The ?. then skips the focus visual instead of throwing.
            AdornerLayer.GetAdornerLayer(this)?.Add(_focusAdorner);
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            AdornerLayer.GetAdornerLayer(this)?.Remove(_focusAdorner);
            base.OnLostFocus(e);
        }

        /// <summary>
        /// The explicit implementation forwards to the CornerRadius inherited from RadToggleButton,
        /// so IHasCorners callers read and write the same value.
        /// </summary>
        CornerRadius IHasCorners.CornerRadius
        {
            get => CornerRadius;
            set => CornerRadius = value;
        }

        public string Icon
        {
            get => (string) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Dock IconPosition
        {
            get => (Dock) GetValue(IconPositionProperty);
            set => SetValue(IconPositionProperty, value);
        }
    }
}
