/*
 * Code-behind for the employee selection view, with a loading message for its wait display.
 */
using Druid.MVVM.WPF.View;
using UK.Payroll.Common.Theme;

namespace ED.UI.Views
{
    /// <summary>
    /// Interaction logic for SelectEmployeesView.xaml
    /// </summary>
    public partial class SelectEmployeesView : BaseUserControl
    {
        public SelectEmployeesView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fetched from resources on each read; it does not depend on DataContext.
        /// </summary>
        public string PleaseWaitText => ResourceHelper.GetString("LoadingEmployeesWaitText");
    }
}
