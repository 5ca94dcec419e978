/*
 * Code-behind for a plain UserControl that does nothing beyond calling InitializeComponent to
 * build the tree its XAML declares.
 */
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    /// <summary>
    /// Interaction logic for SuccessfullyUploadedP60sView.xaml
    /// </summary>
    public partial class SuccessfullyUploadedP60sView : UserControl
    {
        public SuccessfullyUploadedP60sView()
        {
            this.InitializeComponent();
        }
    }
}
