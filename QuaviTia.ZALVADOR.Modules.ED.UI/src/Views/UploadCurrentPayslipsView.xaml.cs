/*
 * Code-behind for the current-payslip upload view, passing the view model's please-wait text
 * through to the view.
 */
using System.Windows.Controls;
using Druid.MVVM.WPF.View;
using UK.Payroll.Common.Theme;

namespace ED.UI.Views
{
    /// <summary>
    /// Interaction logic for UploadCurrentPayslipsView.xaml
    /// </summary>
    public partial class UploadCurrentPayslipsView : BaseUserControl
    {
        public UploadCurrentPayslipsView()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// A null DataContext, or one of another view model type, makes this getter throw.
        /// </summary>
        public string PleaseWaitText => ((ViewModels.UploadCurrentPayslipsViewModel) DataContext).PleaseWaitText;
    }
}
