namespace ED.UI.Views.Welcome
{
    using System.Windows;
    using System.Windows.Controls;
    using Druid.MVVM.WPF.View;
    using GalaSoft.MvvmLight.Messaging;

    /// <summary>
    /// The Subscription Notice View
    /// </summary>
    public partial class SubscriptionNoticeView : BaseWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionNoticeView"/> class.
        /// </summary>
        public SubscriptionNoticeView()
        {
            this.InitializeComponent();
            // Set here because the XAML gives the window no title.
            this.Title = "Subscribe to Online Services";
            // Dims the owner window for as long as this notice stays open.
            this.BlurOwner = true;
        }
    }
}
