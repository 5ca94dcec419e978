/*
 * Code-behind for a WPF user control that only loads its XAML.
 */
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    public partial class WarningOnUploadView : UserControl
    {
        public WarningOnUploadView()
        {
            InitializeComponent();
        }
    }
}
