/*
 * Code-behind for the claim submission detail view; its constructor only loads the XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.JRS.Views
{
    /// <summary>
    /// Interaction logic for ClaimSubmissionDetailView.xaml
    /// </summary>
    public partial class ClaimSubmissionDetailView : QuaviTia.Payroll.UI.Common.CustomControls.CustomUserControl
    {
        public ClaimSubmissionDetailView()
        {
            this.InitializeComponent();
        }
    }
}
