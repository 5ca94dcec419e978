/*
 * Code-behind for a WPF user control that only loads its XAML markup.
 */
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    public partial class DateOverrideView : UserControl
    {
        public DateOverrideView()
        {
            InitializeComponent();
        }
    }
}
