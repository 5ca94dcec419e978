using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Common.Views
{
    /// <summary>
    /// The subscription notice dialog's content; its view model is SubscriptionNoticeViewModel.
    /// </summary>
    public partial class SubscriptionNoticeView : UserControl
    {
        public SubscriptionNoticeView()
        {
            InitializeComponent();
        }
    }
}
