/*
 * A reusable WPF page header whose bindable properties each forward their new value into a named
 * child element from the XAML: the title, subtitle, subtitle link, context text, the alert and
 * reminder lists, and the option buttons. Every dependency property has a static change callback
 * that casts the sender back to SinglePageHeader and writes to one or two child elements. Beyond
 * those elements the control keeps no state of its own. The alert button opens the popup. The
 * settings button asks the container for the navigation service and shows the settings view model.
 * place_popup supplies one custom placement that moves the popup away from its target point.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Common.UI;
using Common.UI.Helpers;

namespace GARRADEX.UI.UserControls
{
    /// <summary>
    /// Interaction logic for SinglePageHeader.xaml
    /// </summary>
    public partial class SinglePageHeader
    {
        public SinglePageHeader()
        {
            // The named child elements used by every change callback are created here, so
            // callbacks can only reach them once this has run.
            InitializeComponent();
        }

        /// <summary>
        /// There is no default value, so the default stays null and the callback first runs when
        /// Title is set to something else. Until then the text block keeps whatever the XAML gives
        /// it.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title",
                                                                                              typeof(string),
                                                                                              typeof(SinglePageHeader),
                                                                                              new PropertyMetadata(
                                                                                                                   TitlePropertyChanged));

        public string Title
        {
            get { return (string) GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// The value is written straight into the text block rather than bound. Setting Title back
        /// to null is ignored, so the previously shown title stays on screen.
        /// </summary>
        private static void TitlePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((SinglePageHeader) obj).tbPageTitle.Text = e.NewValue.ToString();
            }
        }

        /// <summary>
        /// SubtitleContent is typed object, so any content, including a UI element, can be handed
        /// to the subtitle's Content.
        /// </summary>
        public static readonly DependencyProperty SubtitleContentProperty =
            DependencyProperty.Register("SubtitleContent",
                                        typeof(object),
                                        typeof(SinglePageHeader),
                                        new PropertyMetadata(
                                                             SubtitleContentPropertyChanged));

        public object SubtitleContent
        {
            get { return GetValue(SubtitleContentProperty); }
            set { SetValue(SubtitleContentProperty, value); }
        }

        /// <summary>
        /// As with Title, a null value does not clear the subtitle, and the last non-null content
        /// remains.
        /// </summary>
        private static void SubtitleContentPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((SinglePageHeader) obj).PageSubtitle.Content = e.NewValue;
            }
        }

        /// <summary>
        /// The default is Collapsed, but WPF does not raise the change callback for a default
        /// value. PageSubtitle therefore keeps its XAML visibility until a different value is set.
        /// </summary>
        public static readonly DependencyProperty
            SubtitleVisibilityProperty = DependencyProperty.Register("SubtitleVisibility",
                                                                     typeof(Visibility),
                                                                     typeof(SinglePageHeader),
                                                                     new PropertyMetadata(Visibility.Collapsed,
                                                                                          SubtitleVisibilityChanged));

        public Visibility SubtitleVisibility
        {
            get { return (Visibility) GetValue(SubtitleVisibilityProperty); }
            set { SetValue(SubtitleVisibilityProperty, value); }
        }

        /// <summary>
        /// The cast is always valid because the property is registered as Visibility, and WPF
        /// rejects values of any other type before this runs.
        /// </summary>
        private static void SubtitleVisibilityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).PageSubtitle.Visibility = (Visibility) e.NewValue;
        }

        /// <summary>
        /// Like SubtitleVisibility, this Collapsed default is never pushed to tbPageSubtitleLink,
        /// because the callback only runs on a real change.
        /// </summary>
        public static readonly DependencyProperty
            SubtitleLinkVisibilityProperty = DependencyProperty.Register("SubtitleLinkVisibility",
                                                                         typeof(Visibility),
                                                                         typeof(SinglePageHeader),
                                                                         new PropertyMetadata(Visibility.Collapsed,
                                                                                              SubtitleLinkVisibilityChanged));

        public Visibility SubtitleLinkVisibility
        {
            get { return (Visibility) GetValue(SubtitleLinkVisibilityProperty); }
            set { SetValue(SubtitleLinkVisibilityProperty, value); }
        }

        private static void SubtitleLinkVisibilityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).tbPageSubtitleLink.Visibility = (Visibility) e.NewValue;
        }

        /// <summary>
        /// The field is named SubtitleURLProperty, while the registered name and the wrapper are
        /// both SubtitleUri. XAML and bindings use the registered name.
        /// </summary>
        public static readonly DependencyProperty
            SubtitleURLProperty = DependencyProperty.Register("SubtitleUri",
                                                              typeof(string),
                                                              typeof(SinglePageHeader),
                                                              new PropertyMetadata(SubtitleUriPropertyChanged));

        public string SubtitleUri
        {
            get { return (string) GetValue(SubtitleURLProperty); }
            set { SetValue(SubtitleURLProperty, value); }
        }

        /// <summary>
        /// Focus is turned off first and only turned back on for a usable value. A null or empty
        /// value leaves the hyperlink unfocusable, and its NavigateUri stays as it was.
        /// </summary>
        private static void SubtitleUriPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).tbPageSubtitleNav.Focusable = false;
            // new Uri(string) accepts only absolute addresses, so a relative or malformed string
            // throws UriFormatException here. In that case Focusable stays false.
            if (e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                ((SinglePageHeader) obj).tbPageSubtitleNav.NavigateUri = new Uri(e.NewValue.ToString());
                ((SinglePageHeader) obj).tbPageSubtitleNav.Focusable = true;
            }
        }

        /// <summary>
        /// Context1 shares Title's pattern: there is no default, so the callback stays silent until
        /// a value is set, and null values are skipped.
        /// </summary>
        public static readonly DependencyProperty Context1Property = DependencyProperty.Register("Context1",
                                                                                                  typeof(string),
                                                                                                  typeof(
                                                                                                   SinglePageHeader),
                                                                                                  new PropertyMetadata(
                                                                                                                       Context1PropertyChanged));

        public string Context1
        {
            get { return (string) GetValue(Context1Property); }
            set { SetValue(Context1Property, value); }
        }

        /// <summary>
        /// The value is written as text through ToString(), and setting it back to null leaves the
        /// previous text in place.
        /// </summary>
        private static void Context1PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((SinglePageHeader) obj).tbContext1.Text = e.NewValue.ToString();
            }
        }


        /// <summary>
        /// Alerts is typed IEnumerable so any collection, including an observable one, can feed the
        /// alert list.
        /// </summary>
        public static readonly DependencyProperty AlertsProperty = DependencyProperty.Register("Alerts",
                                                                                               typeof(IEnumerable),
                                                                                               typeof(SinglePageHeader),
                                                                                               new PropertyMetadata(
                                                                                                                    AlertsPropertyChanged));

        public IEnumerable Alerts
        {
            get { return (IEnumerable) GetValue(AlertsProperty); }
            set { SetValue(AlertsProperty, value); }
        }

        /// <summary>
        /// Unlike the text properties, null is passed through, so setting Alerts to null empties
        /// the list view. Since the property is already IEnumerable, the as-cast never turns a
        /// non-null value into null.
        /// </summary>
        private static void AlertsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).lvAlerts.ItemsSource = e.NewValue as IEnumerable;
        }

        /// <summary>
        /// Reminders mirrors Alerts but feeds lvReminders.
        /// </summary>
        public static readonly DependencyProperty RemindersProperty = DependencyProperty.Register("Reminders",
                                                                                                  typeof(IEnumerable),
                                                                                                  typeof(
                                                                                                   SinglePageHeader),
                                                                                                  new PropertyMetadata(
                                                                                                                       RemindersPropertyChanged));

        public IEnumerable Reminders
        {
            get { return (IEnumerable) GetValue(RemindersProperty); }
            set { SetValue(RemindersProperty, value); }
        }

        /// <summary>
        /// Assigning null clears the reminder list, the same as for alerts.
        /// </summary>
        private static void RemindersPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).lvReminders.ItemsSource = e.NewValue as IEnumerable;
        }

        /// <summary>
        /// The registered name "OptionsVisiblity" matches the wrapper name OptionsVisiblity.
        /// Bindings resolve by the registered name, and this visibility applies to the whole
        /// options panel, so it hides both buttons.
        /// </summary>
        public static readonly DependencyProperty ShowOptionsProperty = DependencyProperty.Register("OptionsVisiblity",
                                                                                                    typeof(Visibility),
                                                                                                    typeof(
                                                                                                     SinglePageHeader),
                                                                                                    new PropertyMetadata(
                                                                                                                         Visibility.Visible,
                                                                                                                         ShowOptionsPropertyChanged));

        /// <summary>
        /// This wrapper reads and writes through ShowOptionsProperty, so the CLR name and the field
        /// name differ.
        /// </summary>
        public Visibility OptionsVisiblity
        {
            get { return (Visibility) GetValue(ShowOptionsProperty); }
            set { SetValue(ShowOptionsProperty, value); }
        }

        /// <summary>
        /// optionsPanel is the element whose visibility this property drives, instead of any single
        /// button.
        /// </summary>
        private static void ShowOptionsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).optionsPanel.Visibility = ((Visibility) e.NewValue);
        }

        /// <summary>
        /// The default is Visible, and the callback is not raised for it. AlertButton keeps its
        /// XAML visibility until a different value is set.
        /// </summary>
        public static readonly DependencyProperty AlertVisibilityProperty =
            DependencyProperty.Register("AlertVisibility",
                                        typeof(Visibility),
                                        typeof(SinglePageHeader),
                                        new PropertyMetadata(Visibility.Visible,
                                                             AlertVisibilityChanged));

        public Visibility AlertVisibility
        {
            get { return (Visibility) GetValue(AlertVisibilityProperty); }
            set { SetValue(AlertVisibilityProperty, value); }
        }

        /// <summary>
        /// This sets only AlertButton's own visibility. It can still end up hidden if
        /// OptionsVisiblity hides optionsPanel.
        /// </summary>
        private static void AlertVisibilityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).AlertButton.Visibility = ((Visibility) e.NewValue);
        }

        /// <summary>
        /// Clicking the button only opens the popup; nothing here closes it.
        /// </summary>
        private void AlertButton_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = true;
        }

        /// <summary>
        /// SettingsVisibility follows the same pattern as AlertVisibility but targets
        /// SettingsButton.
        /// </summary>
        public static readonly DependencyProperty SettingsVisibilityProperty =
            DependencyProperty.Register("SettingsVisibility",
                                        typeof(Visibility),
                                        typeof(SinglePageHeader),
                                        new PropertyMetadata(Visibility.Visible,
                                                             SettingsVisibilityChanged));

        public Visibility SettingsVisibility
        {
            get { return (Visibility) GetValue(SettingsVisibilityProperty); }
            set { SetValue(SettingsVisibilityProperty, value); }
        }

        private static void SettingsVisibilityChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((SinglePageHeader) obj).SettingsButton.Visibility = (Visibility) e.NewValue;
        }

        /// <summary>
        /// The navigation service is resolved from the container on every click, not cached, so the
        /// container must be set up before the button is used.
        /// </summary>
        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // The settings view model type is named directly here, which ties this header to the
            // GARRADEX settings page. The three arguments go to ShowViewModel unchanged.
            ContainerHelper.Instance.Resolve<Druid.MVVM.WPF.Services.INavigationService>() 
                           .ShowViewModel<GARRADEX.UI.ViewModels.GARRADEXSettingsViewModel>(null, true, false);
        }

        /// <summary>
        /// This has the CustomPopupPlacementCallback signature. It returns positions relative to
        /// the placement target.
        /// </summary>
        private CustomPopupPlacement[] place_popup(System.Windows.Size popupSize, System.Windows.Size targetSize,
                                                   System.Windows.Point p)
        {
            
            // Point is a value type, so only this local copy changes. For example, an incoming
            // point (300, 0) becomes (92, 37), which is 208 to the left and 37 down.
            p.Offset(-208, 37);
            // With a single placement there is no fallback position. The Horizontal primary axis
            // tells WPF which axis to adjust first if the popup would run off screen.
            return new CustomPopupPlacement[] {
                new CustomPopupPlacement(p, PopupPrimaryAxis.Horizontal)
            };

        }
    }
}
