using System.Windows.Controls;

namespace ImportTimesheets.UI.Views.Welcome
{
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// Interaction logic for SubscriptionNoticeView.xaml
    /// </summary>
    public partial class SubscriptionNoticeView : BaseWindow
    {
        /// <summary>
        /// Constructs a new instance of the <see cref="SubscriptionNoticeView" />.
        /// </summary>
        public SubscriptionNoticeView()
        {
            // Load the XAML first, so the title set below overrides any title set in markup.
            this.InitializeComponent();
            this.Title = "Subscribe to Online Services";
            this.BlurOwner = true;
        }
    }
}
