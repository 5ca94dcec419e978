/*
 * Code-behind for a page header control driven by dependency properties: text for a title, a
 * prompt and two context lines, item lists for alerts and reminders, and visibility switches for
 * the icon, the alerts area, the settings button and the options panel that holds both. Each
 * property's change callback copies the new value straight onto an element named in the XAML
 * instead of using a binding. Clicking the alert button opens the popup. Clicking the settings
 * button navigates to SettingsViewModel through a navigation service resolved from the shared
 * container.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Common.UI.Helpers;

using AE.UI.ViewModels;

namespace AE.UI.UserControls
{
    /// <summary>
    /// Interaction logic for PageHeader.xaml
    /// </summary>
    public partial class PageHeader : UserControl
    {
        public PageHeader()
        {
            // Assigns the named elements (tbPageTitle, lvAlerts, optionsPanel, popup and the rest)
            // that every change callback below writes to.
            InitializeComponent();
        }

        #region Dependancy properties

        /// <summary>
        /// No default value is given, so Title starts as null and its callback first runs when a
        /// value is set.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(System.String), typeof(PageHeader), new PropertyMetadata(TitlePropertyChanged));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// A null new value is skipped, so clearing Title leaves the previous text on screen. For
        /// example, setting "Assessment" and then null still shows "Assessment".
        /// </summary>
        private static void TitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            if (e.NewValue != null)
            {
                pageHeader.tbPageTitle.Text = e.NewValue.ToString();
            }
        }

        public static readonly DependencyProperty PagePromptProperty = DependencyProperty.Register("PagePrompt", typeof(System.String), typeof(PageHeader), new PropertyMetadata(PagePromptyPropertyChanged));

        public string PagePrompt
        {
            get { return (string)GetValue(PagePromptProperty); }
            set { SetValue(PagePromptProperty, value); }
        }

        /// <summary>
        /// Follows the same rule as TitlePropertyChanged: tbPagePrompt keeps its last non-null
        /// text.
        /// </summary>
        private static void PagePromptyPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            if (e.NewValue != null)
            {
                pageHeader.tbPagePrompt.Text = e.NewValue.ToString();
            }
        }

        public static readonly DependencyProperty Context1Property = DependencyProperty.Register("Context1", typeof(System.String), typeof(PageHeader), new PropertyMetadata(Context1PropertyChanged));

        public string Context1
        {
            get { return (string)GetValue(Context1Property); }
            set { SetValue(Context1Property, value); }
        }

        /// <summary>
        /// Context1 and Context2 behave alike, writing to tbContext1 and tbContext2 and ignoring
        /// null.
        /// </summary>
        private static void Context1PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            if (e.NewValue != null)
            {
                pageHeader.tbContext1.Text = e.NewValue.ToString();
            }
        }

        public static readonly DependencyProperty Context2Property = DependencyProperty.Register("Context2", typeof(System.String), typeof(PageHeader), new PropertyMetadata(Context2PropertyChanged));

        public string Context2
        {
            get { return (string)GetValue(Context2Property); }
            set { SetValue(Context2Property, value); }
        }

        private static void Context2PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            if (e.NewValue != null)
            {
                pageHeader.tbContext2.Text = e.NewValue.ToString();
            }
        }

        public static readonly DependencyProperty AlertsProperty = DependencyProperty.Register("Alerts", typeof(System.Collections.IEnumerable), typeof(PageHeader), new PropertyMetadata(AlertsPropertyChanged));

        public System.Collections.IEnumerable Alerts
        {
            get { return (IEnumerable)GetValue(AlertsProperty); }
            set { SetValue(AlertsProperty, value); }
        }

        /// <summary>
        /// Unlike the text properties, null is passed through, so setting Alerts to null empties
        /// lvAlerts. The property is registered as IEnumerable, so the as-cast meets no other type.
        /// </summary>
        private static void AlertsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            pageHeader.lvAlerts.ItemsSource = e.NewValue as IEnumerable;
        }

        public static readonly DependencyProperty RemindersProperty = DependencyProperty.Register("Reminders", typeof(System.Collections.IEnumerable), typeof(PageHeader), new PropertyMetadata(RemindersPropertyChanged));

        public System.Collections.IEnumerable Reminders
        {
            get { return (IEnumerable)GetValue(RemindersProperty); }
            set { SetValue(RemindersProperty, value); }
        }

        /// <summary>
        /// Same handling as Alerts, applied to lvReminders.
        /// </summary>
        private static void RemindersPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            pageHeader.lvReminders.ItemsSource = e.NewValue as IEnumerable;
        }

        /// <summary>
        /// Registered under the name of its wrapper, OptionsVisiblity. It hides the
        /// whole options panel, meaning the alert buttons and the settings button together,
        /// whatever the two narrower visibility properties say.
        /// </summary>
        public static readonly DependencyProperty ShowOptionsProperty = DependencyProperty.Register("OptionsVisiblity", typeof(System.Windows.Visibility), typeof(PageHeader), new PropertyMetadata(Visibility.Visible, ShowOptionsPropertyChanged));

        public Visibility OptionsVisiblity
        {
            get { return (Visibility)GetValue(ShowOptionsProperty); }
            set { SetValue(ShowOptionsProperty, value); }
        }

        /// <summary>
        /// Sets only optionsPanel. The inner alertsPanel and SettingsButton keep their own
        /// Visibility values, so showing the panel again brings back whatever those two were set
        /// to.
        /// </summary>
        private static void ShowOptionsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            pageHeader.optionsPanel.Visibility = (Visibility)e.NewValue;
        }

        /// <summary>
        /// Defaults to Visible, and WPF only calls the change callback when the value actually
        /// changes. SettingsButton therefore keeps its XAML visibility until this property is set
        /// to something other than Visible.
        /// </summary>
        public static readonly DependencyProperty SettingsVisibilityProperty = DependencyProperty.Register("SettingsVisibility", typeof(System.Windows.Visibility), typeof(PageHeader),
            new PropertyMetadata(Visibility.Visible, OnSettingsVisibilityChanged));
        public Visibility SettingsVisibility
        {
            get { return (Visibility)GetValue(SettingsVisibilityProperty); }
            set { SetValue(SettingsVisibilityProperty, value); }
        }
        /// <summary>
        /// Acts on SettingsButton alone; the alerts area is switched separately by
        /// AlertsVisibility.
        /// </summary>
        private static void OnSettingsVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pageHeader = (PageHeader)d;
            pageHeader.SettingsButton.Visibility = (Visibility)e.NewValue;
        }

        public static readonly DependencyProperty AlertsVisibilityProperty = DependencyProperty.Register("AlertsVisibility", typeof(System.Windows.Visibility), typeof(PageHeader),
            new PropertyMetadata(Visibility.Visible, OnAlertsVisibilityChanged));

        public Visibility AlertsVisibility
        {
            get { return (Visibility)GetValue(AlertsVisibilityProperty); }
            set { SetValue(AlertsVisibilityProperty, value); }
        }

        /// <summary>
        /// Hides alertsPanel as a whole, rather than a single button as SinglePageHeader's
        /// AlertVisibility does.
        /// </summary>
        private static void OnAlertsVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pageHeader = (PageHeader)d;
            pageHeader.alertsPanel.Visibility = (Visibility)e.NewValue;
        }

        public static readonly DependencyProperty IconVisibilityProperty = DependencyProperty.Register("IconVisibility", typeof(System.Windows.Visibility), typeof(PageHeader), new PropertyMetadata(Visibility.Visible, IconVisibilityChanged));

        public Visibility IconVisibility
        {
            get { return (Visibility)GetValue(IconVisibilityProperty); }
            set { SetValue(IconVisibilityProperty, value); }
        }

        /// <summary>
        /// The icon follows the same default rule as the other visibility properties: nothing
        /// changes until a value other than Visible arrives.
        /// </summary>
        private static void IconVisibilityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PageHeader pageHeader = (PageHeader)obj;
            pageHeader.icon.Visibility = (Visibility)e.NewValue;
        }

        #endregion

        private void AlertButton_Click(object sender, RoutedEventArgs e)
        {
            // Only sets IsOpen to true, so a second click while the popup is open changes nothing.
            popup.IsOpen = true;
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // Resolves the navigation service at click time instead of holding a reference to it,
            // then asks it to show SettingsViewModel, passing null, true and false as they stand.
            ContainerHelper.Instance.Resolve<Druid.MVVM.WPF.Services.INavigationService>().ShowViewModel<SettingsViewModel>(null, true, false);
        }

        /// <summary>
        /// Has the CustomPopupPlacementCallback signature and returns a single placement with a
        /// horizontal primary axis. Point is a struct, so Offset changes only the local copy, which
        /// is then returned. An incoming offset of (10, 5) becomes (-198, 42): 208 to the left and
        /// 37 down.
        /// </summary>
        CustomPopupPlacement[] place_popup(Size popupSize, Size targetSize, Point offset)
        {
            offset.Offset(-208, 37);
            return new CustomPopupPlacement[] {
                new CustomPopupPlacement(offset, PopupPrimaryAxis.Horizontal)
                };
        }
    }
}
