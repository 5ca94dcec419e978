/*
 * Code-behind for the reconcile payees user control, adding nothing beyond the InitializeComponent
 * call that loads its XAML.
 */
using System.Windows;
using Druid.MVVM.WPF.View;
using Telerik.Windows.Controls.GridView;
using SPS.UI.Wrappers;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for ReconcilePayeesView.xaml
    /// </summary>
    public partial class ReconcilePayeesView : BaseUserControl
    {
        public ReconcilePayeesView()
        {
            InitializeComponent();
        }
    }
}
