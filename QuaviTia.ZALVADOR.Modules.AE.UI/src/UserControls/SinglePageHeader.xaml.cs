/*
 * Code-behind for a smaller header control built the same way as PageHeader: dependency properties
 * for a title, one context line, alert and reminder lists, and visibility switches for the icon,
 * the options panel and the alert button. Each property's change callback pushes its value onto an
 * element named in the XAML. Unlike PageHeader it has no prompt, no second context line and no
 * settings button, and its only click handler opens the alert popup.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AE.UI.UserControls
{
    /// <summary>
    /// Interaction logic for SinglePageHeader.xaml
    /// </summary>
    public partial class SinglePageHeader : UserControl
    {
        public SinglePageHeader()
        {
            // Assigns the named elements (tbPageTitle, tbContext1, lvAlerts, lvReminders,
            // AlertButton, optionsPanel, icon, popup) that the callbacks below write to.
            InitializeComponent();
        }

        #region Dependancy properties

        /// <summary>
        /// No default value, so the callback first runs once Title is given a value.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(System.String), typeof(SinglePageHeader), new PropertyMetadata(TitlePropertyChanged));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Null is ignored, so clearing Title keeps the last text shown. For example, "Opt in"
        /// followed by null still displays "Opt in".
        /// </summary>
        private static void TitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            SinglePageHeader pageHeader = (SinglePageHeader)obj;
            if (e.NewValue != null)
            {
                pageHeader.tbPageTitle.Text = e.NewValue.ToString();
            }
        }
        public static readonly DependencyProperty Context1Property = DependencyProperty.Register("Context1", typeof(System.String), typeof(SinglePageHeader), new PropertyMetadata(Context1PropertyChanged));

        public string Context1
        {
            get { return (string)GetValue(Context1Property); }
            set { SetValue(Context1Property, value); }
        }

        /// <summary>
        /// Same null rule as Title, applied to tbContext1.
        /// </summary>
        private static void Context1PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            SinglePageHeader pageHeader = (SinglePageHeader)obj;
            if (e.NewValue != null)
            {
                pageHeader.tbContext1.Text = e.NewValue.ToString();
            }
        }

        public static readonly DependencyProperty AlertsProperty = DependencyProperty.Register("Alerts", typeof(System.Collections.IEnumerable), typeof(SinglePageHeader), new PropertyMetadata(AlertsPropertyChanged));

        public System.Collections.IEnumerable Alerts
        {
            get { return (IEnumerable)GetValue(AlertsProperty); }
            set { SetValue(AlertsProperty, value); }
        }

        /// <summary>
        /// Passes null through, so setting Alerts to null empties lvAlerts. The property is
        /// registered as IEnumerable, so the as-cast only ever sees that type or null.
        /// </summary>
        private static void AlertsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            SinglePageHeader pageHeader = (SinglePageHeader)obj;
            pageHeader.lvAlerts.ItemsSource = e.NewValue as IEnumerable;
        }
        /// <summary>
        /// Hides only the alert button. The options panel, controlled by OptionsVisiblity, contains that
        /// button, so hiding the panel hides it too.
        /// </summary>
        public static readonly DependencyProperty AlertVisibilityProperty = DependencyProperty.Register("AlertVisibility", typeof(System.Windows.Visibility), typeof(SinglePageHeader),
            new PropertyMetadata(Visibility.Visible, AlertVisibilityChanged));

        public Visibility AlertVisibility
        {
            get { return (Visibility)GetValue(AlertVisibilityProperty); }
            set { SetValue(AlertVisibilityProperty, value); }
        }

        /// <summary>
        /// Defaults to Visible, and WPF only calls this callback when the value changes.
        /// AlertButton therefore keeps its XAML visibility until AlertVisibility is set to
        /// something other than Visible.
        /// </summary>
        private static void AlertVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pageHeader = (SinglePageHeader)d;
            pageHeader.AlertButton.Visibility = (Visibility)e.NewValue;
        }

        public static readonly DependencyProperty RemindersProperty = DependencyProperty.Register("Reminders", typeof(System.Collections.IEnumerable), typeof(SinglePageHeader), new PropertyMetadata(RemindersPropertyChanged));

        public System.Collections.IEnumerable Reminders
        {
            get { return (IEnumerable)GetValue(RemindersProperty); }
            set { SetValue(RemindersProperty, value); }
        }

        /// <summary>
        /// Same handling as Alerts, applied to lvReminders; null empties the list.
        /// </summary>
        private static void RemindersPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            SinglePageHeader pageHeader = (SinglePageHeader)obj;
            pageHeader.lvReminders.ItemsSource = e.NewValue as IEnumerable;
        }

        /// <summary>
        /// Registered under the name of its wrapper, OptionsVisiblity, the same as in
        /// PageHeader. Here the panel holds only the alert button.
        /// </summary>
        public static readonly DependencyProperty ShowOptionsProperty =
            DependencyProperty.Register("OptionsVisiblity", typeof(System.Windows.Visibility), typeof(SinglePageHeader), new PropertyMetadata(Visibility.Visible, ShowOptionsPropertyChanged));

        public Visibility OptionsVisiblity
        {
            get { return (Visibility)GetValue(ShowOptionsProperty); }
            set { SetValue(ShowOptionsProperty, value); }
        }

        /// <summary>
        /// Writes optionsPanel only. AlertButton keeps its own Visibility value, which takes effect
        /// again whenever the panel is shown.
        /// </summary>
        private static void ShowOptionsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            SinglePageHeader pageHeader = (SinglePageHeader)obj;
            pageHeader.optionsPanel.Visibility = (Visibility)e.NewValue;
        }

        /// <summary>
        /// Defaults to Visible, so the callback first runs when IconVisibility changes to another
        /// value, such as Collapsed.
        /// </summary>
        public static readonly DependencyProperty IconVisibilityProperty = DependencyProperty.Register("IconVisibility", typeof(System.Windows.Visibility), typeof(SinglePageHeader), new PropertyMetadata(Visibility.Visible, IconVisibilityChanged));

        public Visibility IconVisibility
        {
            get { return (Visibility)GetValue(IconVisibilityProperty); }
            set { SetValue(IconVisibilityProperty, value); }
        }

        private static void IconVisibilityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            SinglePageHeader pageHeader = (SinglePageHeader)obj;
            pageHeader.icon.Visibility = (Visibility)e.NewValue;
        }

        #endregion

        private void AlertButton_Click(object sender, RoutedEventArgs e)
        {
            // Only sets IsOpen to true; clicking again while the popup is open changes nothing.
            popup.IsOpen = true;
        }
    }
}
