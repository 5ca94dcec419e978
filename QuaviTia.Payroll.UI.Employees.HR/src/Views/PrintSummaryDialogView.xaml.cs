/*
 * Code-behind for a CustomUserControl dialog view that adds no logic beyond InitializeComponent
 * building its XAML layout.
 */
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    /// <summary>
    /// Interaction logic for PrintSummaryDialogView.xaml
    /// </summary>
    public partial class PrintSummaryDialogView : CustomUserControl
    {
        public PrintSummaryDialogView()
        {
            this.InitializeComponent();
        }
    }
}
