/*
 * Lets a hosted user control drive the application's main window: assigning WindowTitle sets the
 * main window's title, and assigning WindowStyle replaces its style. The change callbacks ignore
 * which control raised them and act only when an application, a main window and a non-null new
 * value exist. Both CLR setters write a reset value before the real one, so the callback fires
 * even when the same value is assigned twice.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Common.CustomControls;

[ExcludeFromCodeCoverage]
public class CustomUserControl : UserControl
{
    public static readonly DependencyProperty WindowTitleProperty =
        DependencyProperty.Register("WindowTitle", typeof(string), typeof(CustomUserControl),
            new FrameworkPropertyMetadata((string)null,
                FrameworkPropertyMetadataOptions.AffectsRender, WindowTitlePropertyChanged));

    public string WindowTitle
    {
        get => (string)GetValue(WindowTitleProperty);
        set
        {
            // The empty string also reaches the callback, so the title is briefly blanked before
            // the new value is applied.
            SetValue(WindowTitleProperty, string.Empty);
            SetValue(WindowTitleProperty, value);
        }
    }

    private static void WindowTitlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (Application.Current?.MainWindow != null && e.NewValue != null)
        {
            Application.Current.MainWindow.Title = e.NewValue?.ToString() ?? string.Empty;
        }
    }


    public static readonly DependencyProperty WindowStyleProperty =
        DependencyProperty.Register("WindowStyle", typeof(Style), typeof(CustomUserControl),
            new FrameworkPropertyMetadata((Style)null,
                FrameworkPropertyMetadataOptions.AffectsRender, WindowStylePropertyChanged));

    public Style WindowStyle
    {
        get => (Style)GetValue(WindowStyleProperty);
        set
        {
            SetValue(WindowStyleProperty, null);
            SetValue(WindowStyleProperty, value);
        }
    }


    private static void WindowStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (Application.Current?.MainWindow != null && e.NewValue != null)
        {
            Application.Current.MainWindow.Style = (Style)e.NewValue;
        }
    }
}
