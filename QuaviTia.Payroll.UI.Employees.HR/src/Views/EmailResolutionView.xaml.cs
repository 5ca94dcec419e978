/*
 * Code-behind for a CustomUserControl whose only work is building the layout declared in its XAML
 * through InitializeComponent.
 */
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    /// <summary>
    /// Interaction logic for EmailResolutionView.xaml
    /// </summary>
    public partial class EmailResolutionView : CustomUserControl
    {
        public EmailResolutionView()
        {
            this.InitializeComponent();
        }
    }
}
