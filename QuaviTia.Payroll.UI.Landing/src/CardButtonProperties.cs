/*
 * Declares four attached properties that XAML can set on any element: primary, secondary and
 * footer text, plus an icon image. Each has static Get and Set accessors named after the WPF
 * attached-property pattern, so markup can use the property names directly. Every property is
 * registered with the Inherits option, so a value set on a container flows down the element tree
 * to descendants that don't set their own. Nested elements can therefore read a value set once on
 * an ancestor. The text properties default to an empty string and the icon defaults to null.
 */
using System.Windows;
using System.Windows.Media;

namespace QuaviTia.Payroll.UI.Landing
{
    public class CardButtonProperties
    {
        // Using a DependencyProperty as the backing store for PrimaryText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PrimaryTextProperty =
            DependencyProperty.RegisterAttached("PrimaryText", typeof(string), typeof(CardButtonProperties),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// SecondaryText is registered with type object rather than string, so the dependency
        /// property system accepts any value for it; its default is still an empty string.
        /// </summary>
        public static readonly DependencyProperty SecondaryTextProperty =
            DependencyProperty.RegisterAttached("SecondaryText", typeof(object), typeof(CardButtonProperties),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty FooterTextProperty =
            DependencyProperty.RegisterAttached("FooterText", typeof(string), typeof(CardButtonProperties),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The icon defaults to null, so an element with no icon set on it or on any ancestor reads
        /// null.
        /// </summary>
        public static readonly DependencyProperty ButtonIconProperty =
            DependencyProperty.RegisterAttached("ButtonIcon", typeof(ImageSource), typeof(CardButtonProperties), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));



        /// <summary>
        /// Returns the effective value, which may be inherited from an ancestor rather than set on
        /// obj itself; obj must not be null because the call goes through it.
        /// </summary>
        public static string GetPrimaryText(DependencyObject obj)
        {
            return (string)obj.GetValue(PrimaryTextProperty);
        }

        public static void SetPrimaryText(DependencyObject obj, string value)
        {
            obj.SetValue(PrimaryTextProperty, value);
        }

        public static string GetSecondaryText(DependencyObject obj)
        {
            return (string)obj.GetValue(SecondaryTextProperty);
        }

        public static void SetSecondaryText(DependencyObject obj, string value)
        {
            obj.SetValue(SecondaryTextProperty, value);
        }


        public static string GetFooterText(DependencyObject obj)
        {
            return (string)obj.GetValue(FooterTextProperty);
        }

        public static void SetFooterText(DependencyObject obj, string value)
        {
            obj.SetValue(FooterTextProperty, value);
        }

        public static ImageSource GetButtonIcon(DependencyObject obj)
        {
            return (ImageSource)obj.GetValue(ButtonIconProperty);
        }

        public static void SetButtonIcon(DependencyObject obj, ImageSource value)
        {
            obj.SetValue(ButtonIconProperty, value);
        }
    }
}
