/*
 * Code-behind for a user control whose ShowChild passes the given child view, the payee grid,
 * callout control and status popup to CalloutHelper.InitCallout.
 */
using System.Windows.Controls.Primitives;
using Druid.MVVM.WPF.View;
using SPS.UI.Helpers;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for IssuesToResolveView.xaml
    /// </summary>
    public partial class IssuesToResolveView : BaseUserControl
    {
        public IssuesToResolveView()
        {
            InitializeComponent();
        }

        public override void ShowChild(IView view)
        {
            CalloutHelper.InitCallout(view, PayeeGrid, calloutControl, statusMessagePopup);
        }
    }
}
