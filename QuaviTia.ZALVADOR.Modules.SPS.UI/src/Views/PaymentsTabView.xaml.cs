using Druid.MVVM.WPF.View;
using System.Windows.Controls;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for PaymentsTabView.xaml
    /// </summary>
    public partial class PaymentsTabView : BaseUserControl
    {
        public PaymentsTabView()
        {
            InitializeComponent();
        }

        public override void ShowChild(IView view)
        {
            // cast the view to a BaseUserControl so we are sure it exists
            var viewContent = view as BaseUserControl;
            // Views that are not a BaseUserControl are ignored, so the previously shown content
            // stays in place.
            if (viewContent != null)
            {
                // Each child replaces whatever the tab was showing before; only one payment view
                // is shown at a time.
                this.PaymentViewContent.Content = viewContent;
            }
        }
    }
}
