using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Druid.MVVM.WPF.View;
using UK.Payroll.Common.Theme;

namespace AECommon.Views
{
    /// <summary>
    /// Interaction logic for SubscriptionNoticeView.xaml
    /// </summary>
    public partial class SubscriptionNoticeView : BaseWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionNoticeView"/> class.
        /// </summary>
        public SubscriptionNoticeView()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this resource text wins over any title given in
            // the markup.
            Title = ResourceHelper.GetString("ModuleName");
            // Blurs the owner window while this notice is shown.
            BlurOwner = true;
        }
    }
}
