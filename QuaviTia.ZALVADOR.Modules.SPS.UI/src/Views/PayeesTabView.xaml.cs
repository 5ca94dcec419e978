/*
 * Code-behind for a user control whose ShowChild passes the child view, PayeeGrid, calloutControl
 * and statusMessagePopup to CalloutHelper.InitCallout.
 */
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls.GridView;
using Druid.MVVM.WPF.View;
using SPS.UI.Helpers;

namespace SPS.UI.Views
{
    public partial class PayeesTabView : BaseUserControl
    {
        public PayeesTabView()
        {
            InitializeComponent();
        }

        public override void ShowChild(IView view)
        {
            CalloutHelper.InitCallout(view, PayeeGrid, calloutControl, statusMessagePopup);
        }
    }
}
