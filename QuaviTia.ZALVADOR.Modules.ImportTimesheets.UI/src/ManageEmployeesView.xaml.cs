/*
 * Code-behind for the manage-employees window; its constructor only builds the XAML-defined
 * content.
 */
using Telerik.Windows.Controls;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace ImportTimesheets.UI
{
    /// <summary>
    /// Interaction logic for ManageEmployeesView.xaml
    /// </summary>
    public partial class ManageEmployeesView
    {
        public ManageEmployeesView() 
        {
            InitializeComponent();
        }
    }
}
