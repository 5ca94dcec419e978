using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    /// <summary>
    /// Interaction logic for SetEmailView.xaml
    /// </summary>
    public partial class SetEmailView : UserControl
    {
        public SetEmailView()
        {
            // This derives from the plain UserControl, not from CustomUserControl.
            this.InitializeComponent();
        }
    }
}
