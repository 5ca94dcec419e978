/*
 * Code-behind for a user control whose ShowChild passes the given child view, the payment grid,
 * the callout control and the status popup to CalloutHelper.InitCallout.
 */
using System.Windows.Controls.Primitives;
using Druid.MVVM.WPF.View;
using SPS.UI.Helpers;
using SPS.UI.ViewModels;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for AllPaymentsByBatchView.xaml
    /// </summary>
    public partial class AllPaymentsByBatchView : BaseUserControl
    {
        public AllPaymentsByBatchView()
        {
            InitializeComponent();
        }

        public override void ShowChild(IView view)
        {
            CalloutHelper.InitCallout(view, PaymentGrid, calloutControl, statusMessagePopup);
        }
    }
}
