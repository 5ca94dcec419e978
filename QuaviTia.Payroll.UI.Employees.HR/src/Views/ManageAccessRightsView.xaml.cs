/*
 * Code-behind for a CustomUserControl that does nothing beyond calling InitializeComponent to
 * build the tree its XAML declares.
 */
using System.Windows.Controls;
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    /// <summary>
    /// Interaction logic for ManageAccessRightsView.xaml
    /// </summary>
    public partial class ManageAccessRightsView : CustomUserControl
    {
        public ManageAccessRightsView()
        {
            this.InitializeComponent();
        }
    }
}
