/*
 * Code-behind for a user control whose ShowChild passes the given child view, PaymentGrid,
 * calloutControl and statusMessagePopup to CalloutHelper.InitCallout.
 */
using System.Windows.Controls.Primitives;
using Druid.MVVM.WPF.View;
using SPS.UI.Helpers;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for AllPaymentsByPayeeView.xaml
    /// </summary>
    public partial class AllPaymentsByPayeeView : BaseUserControl
    {
        public AllPaymentsByPayeeView()
        {
            InitializeComponent();
        }

        public override void ShowChild(IView view)
        {
            CalloutHelper.InitCallout(view, PaymentGrid,calloutControl, statusMessagePopup);
        }
    }
}
