/*
 * When the reconcile grid finishes loading data, scrolls to the first item in the view model's
 * filtered items that is flagged IsSelected.
 */
using System.Linq;
using Druid.MVVM.WPF.View;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using SPS.UI.ViewModels;
using SPS.UI.Wrappers;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for ReconcileEmployeesView.xaml
    /// </summary>
    public partial class ReconcileEmployeesView : BaseUserControl
    {
        public ReconcileEmployeesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each check exits quietly and leaves the grid unscrolled: a sender that is not a
        /// RadGridView, another DataContext type, null FilteredItems or no selected item.
        /// </summary>
        private void ReconcilePaymentsGrid_DataLoaded(object sender, System.EventArgs e)
        {
            var radGridView = sender as RadGridView;

            if (radGridView != null)
            {
                if (radGridView.DataContext is ReconcileEmployeesViewModel viewModel)
                {
                    if (viewModel.FilteredItems != null)
                    {
                        //find the employee
                        var selectedEmployee = viewModel.FilteredItems.FirstOrDefault(i => i.IsSelected);

                        if (selectedEmployee != null)
                        {
                            // Brings the grid's layout up to date before scrolling, since its rows
                            // have just been reloaded.
                            radGridView.UpdateLayout();

                            radGridView.ScrollIntoView(selectedEmployee);
                        }
                    }
                }
            }
        }
    }
}
