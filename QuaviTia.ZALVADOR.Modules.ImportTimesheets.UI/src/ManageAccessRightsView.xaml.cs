/*
 * Code-behind for the access-rights window; it only loads its XAML-defined component tree.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Druid.MVVM.WPF.View;
using ImportTimesheets.UI.Wrappers;

namespace ImportTimesheets.UI
{
    public partial class ManageAccessRightsView
    {
        public ManageAccessRightsView()
        {
            InitializeComponent();
        }
    }
}
