/*
 * A RadButton subclass that adds a styleable Variant property and draws its focus outline with an
 * adorner. Each button creates one adorner up front, adds it to the adorner layer when it gains
 * focus and removes it when focus is lost.
 */
using System.Windows;
using System.Windows.Documents;
using Telerik.Windows.Controls;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    /// <summary>
    /// The design system's button: a Telerik button with a variant that the theme styles by, and the
    /// design system's focus outline.
    /// </summary>
    public class SageButton : RadButton, IHasCorners
    {
        /// <summary>
        /// Variant.Neutral applies when nothing sets the value; as a dependency property it can be
        /// bound or set by styles.
        /// </summary>
        public static readonly DependencyProperty VariantProperty =
            DependencyProperty.Register(nameof(Variant), typeof(Variant), typeof(SageButton),
                new FrameworkPropertyMetadata(Variant.Neutral));

        private readonly SageFocusAdorner _focusAdorner;


        public SageButton()
        {
            _focusAdorner = new SageFocusAdorner(this);
        }

        public Variant Variant
        {
            get => (Variant)GetValue(VariantProperty);
            set => SetValue(VariantProperty, value);
        }

        CornerRadius IHasCorners.CornerRadius
        {
            get => CornerRadius;
            // The explicit interface implementation forwards to RadButton's CornerRadius, so
            // IHasCorners callers and the button share one value.
            set => CornerRadius = value;
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // The ?. skips the outline when no adorner layer is above the button, such as before
            // it joins a visual tree.
            AdornerLayer.GetAdornerLayer(this)?.Add(_focusAdorner);
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            AdornerLayer.GetAdornerLayer(this)?.Remove(_focusAdorner);
            base.OnLostFocus(e);
        }
    }
}
