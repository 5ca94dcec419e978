/*
 * A message control that shows or hides its action button and confirmation check box, and enables
 * the action button, from its plain properties. It does this once on load and again whenever the
 * check box changes. The properties raise no change notice, so values changed after load reach the
 * buttons only on the next check box change. Closing walks up from the control to the first view
 * that hosts it and asks that view to remove the embedded message.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common.UI.Helpers;
using DataServices.UI.Helpers;
using Druid.MVVM.WPF.Extensions;
using Druid.MVVM.WPF.View;

namespace DataServices.UI.Views.Messages
{
    /// <summary>
    /// A message shown over a Data Services view: a title, text, a help link, an optional
    /// confirmation the user must tick before the action button is enabled, and the action and
    /// close buttons. Either button removes the message.
    /// </summary>
    public partial class ServiceGenericMessage : UserControl
    {
        public ServiceGenericMessage()
        {
            InitializeComponent();
            // This is deferred to Loaded so that properties set after construction, such as in an
            // object initializer, are applied.
            Loaded += (s, e) => UpdateButtons();
        }

        public string Title { get; set; }

        public string Message { get; set; }

        public string MessageBody { get; set; }

        public MessageBoxTypeEnum MessageIconType { get; set; }

        public string HelpPrompt { get; set; }

        public string HelpUrl { get; set; }

        public bool ShowActionButton { get; set; }

        public string ActionButtonName { get; set; }

        public ICommand ActionButtonCommand { get; set; }

        public bool ActionButtonEnabled { get; set; }

        public string CloseButtonName { get; set; }

        public bool ShowConfirmationCheckBox { get; set; }

        public string ConfirmationCheckBoxLabel { get; set; }

        private void UpdateButtons()
        {
            ActionButton.Visibility = ShowActionButton ? Visibility.Visible : Visibility.Collapsed;
            ConfirmationCheckBox.Visibility = ShowConfirmationCheckBox ? Visibility.Visible : Visibility.Collapsed;
            // IsChecked is a nullable bool, so an indeterminate box counts as unticked. For
            // example, with ActionButtonEnabled false, an unticked box disables the button and
            // ticking it enables it.
            ActionButton.IsEnabled = ActionButtonEnabled || ConfirmationCheckBox.IsChecked == true;
        }

        private void Confirmation_Changed(object sender, RoutedEventArgs e)
        {
            UpdateButtons();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            WebNavHelper.NavigateTo(HelpUrl);
        }

        /// <summary>
        /// If no hosting view is found, the ?. does nothing and the message stays open.
        /// </summary>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            (this.FindParent<DependencyObject>() as IView ?? FindOwner())?.RemoveEmbeddedView();
        }

        /// <summary>
        /// Each step takes the visual parent and falls back to the logical one. The walk stops at
        /// the first IView or returns null after the root.
        /// </summary>
        private IView FindOwner()
        {
            DependencyObject element = this;
            while (element != null && !(element is IView))
            {
                element = System.Windows.Media.VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element);
            }
            return element as IView;
        }
    }
}
