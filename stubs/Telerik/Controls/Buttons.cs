// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): the button family, built on WPF's own buttons.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    public class RadButton : Button
    {
        /// <summary>
        /// The value is stored but nothing in this stub draws it, because WPF's own Button template
        /// ignores it; in Telerik's themes it rounds the button's corners.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(RadButton),
                new FrameworkPropertyMetadata(default(CornerRadius)));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }

    public class RadToggleButton : ToggleButton
    {
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(RadToggleButton),
                new FrameworkPropertyMetadata(default(CornerRadius)));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }

    /// <summary>
    /// A button with a drop-down part: IsOpen opens and closes the drop-down content in a popup and
    /// raises DropDownOpened / DropDownClosed.
    /// </summary>
    public class RadSplitButton : ContentControl
    {
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(RadSplitButton),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsOpenChanged));

        public static readonly DependencyProperty DropDownContentProperty =
            DependencyProperty.Register(nameof(DropDownContent), typeof(object), typeof(RadSplitButton),
                new FrameworkPropertyMetadata(null, OnDropDownContentChanged));

        public static readonly RoutedEvent DropDownOpenedEvent =
            EventManager.RegisterRoutedEvent(nameof(DropDownOpened), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadSplitButton));

        public static readonly RoutedEvent DropDownClosedEvent =
            EventManager.RegisterRoutedEvent(nameof(DropDownClosed), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadSplitButton));

        public static readonly RoutedEvent ClickEvent =
            EventManager.RegisterRoutedEvent(nameof(Click), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadSplitButton));

        private readonly Popup _popup;

        public RadSplitButton()
        {
            _popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
            _popup.Closed += (s, e) => IsOpen = false;
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public object DropDownContent
        {
            get => GetValue(DropDownContentProperty);
            set => SetValue(DropDownContentProperty, value);
        }

        public event RoutedEventHandler DropDownOpened
        {
            add => AddHandler(DropDownOpenedEvent, value);
            remove => RemoveHandler(DropDownOpenedEvent, value);
        }

        public event RoutedEventHandler DropDownClosed
        {
            add => AddHandler(DropDownClosedEvent, value);
            remove => RemoveHandler(DropDownClosedEvent, value);
        }

        public event RoutedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }

        /// <summary>
        /// Click is raised on every left-button release over the control, and clicking never opens
        /// the drop-down; only setting IsOpen does. In Telerik, clicking the drop-down part opens
        /// the popup.
        /// </summary>
        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            RaiseEvent(new RoutedEventArgs(ClickEvent, this));
        }

        private static void OnDropDownContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (RadSplitButton)d;
            button._popup.Child = e.NewValue as UIElement ?? new ContentControl { Content = e.NewValue };
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (RadSplitButton)d;
            var open = (bool)e.NewValue;
            button._popup.IsOpen = open;
            button.RaiseEvent(new RoutedEventArgs(open ? DropDownOpenedEvent : DropDownClosedEvent, button));
        }
    }
}

namespace Telerik.Windows.Controls.Calendar
{
    /// <summary>A day/month button inside the calendar of a date picker.</summary>
    public class CalendarButton : Button
    {
    }
}
