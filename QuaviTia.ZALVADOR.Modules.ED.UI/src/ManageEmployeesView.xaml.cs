/*
 * Code-behind for a window that only loads its XAML layout. It declares no handlers, properties or
 * state of its own, so any behaviour comes from the markup and the BaseWindow base class.
 */
using System.Windows;
using System.Windows.Controls;
using Druid.MVVM.WPF.View;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using DataGridColumn = System.Windows.Controls.DataGridColumn;
using DataGridRow = System.Windows.Controls.DataGridRow;
using RadGridView = Telerik.Windows.Controls.RadGridView;
using Telerik.Windows;
using Telerik.Windows.Data;
using GridViewRow = Telerik.Windows.Controls.GridView.GridViewRow;
using Common.UI.Helpers;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for ManageEmployeesView.xaml
    /// </summary>
    public partial class ManageEmployeesView : BaseWindow
    {
        public ManageEmployeesView()
        {
            // Builds the element tree from the matching XAML; named elements cannot be used before
            // this call.
            InitializeComponent();
        }
    }
}
