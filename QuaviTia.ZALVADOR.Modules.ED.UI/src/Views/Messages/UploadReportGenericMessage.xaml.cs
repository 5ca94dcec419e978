using System;
using System.Collections.Generic;
using System.Windows;
using Common.UI.Helpers;
using Druid.MVVM.WPF.View;
using ED.UI.Helpers;

namespace ED.UI.Views.Messages
{
    /// <summary>
    /// The message shown over a screen after an upload or registration: what happened, the
    /// service's messages, a link to more help and a button that opens the online service. Closing
    /// it raises <see cref="BaseUserControl.Closed"/>.
    /// </summary>
    public partial class UploadReportGenericMessage : BaseUserControl
    {
        public UploadReportGenericMessage()
        {
            InitializeComponent();
            DataContext = this;
        }

        public UploadMessageTypeEnum MessageType { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public string MessageBody { get; set; }

        /// <summary>
        /// The service's messages, one line each.
        /// </summary>
        public IList<string> Details { get; set; }

        public string ActionButtonName { get; set; }

        public Action ActionButtonCommand { get; set; }

        public string HelpLinkId { get; set; }

        public bool ShowActionButton => ActionButtonCommand != null && !string.IsNullOrEmpty(ActionButtonName);

        public bool ShowHelpLink => !string.IsNullOrEmpty(HelpLinkId);

        private void OnHelp(object sender, RoutedEventArgs e)
        {
            WebNavHelper.NavigateTo(HelpLinkId);
        }

        private void OnAction(object sender, RoutedEventArgs e)
        {
            ActionButtonCommand?.Invoke();
        }

        private void OnClose(object sender, RoutedEventArgs e)
        {
            TryClose(null);
        }
    }
}
