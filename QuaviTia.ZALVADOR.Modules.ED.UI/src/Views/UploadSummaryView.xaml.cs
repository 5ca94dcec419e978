/*
 * Code-behind for the upload summary view, whose wait message depends on the licensed product.
 */
using System.Windows.Controls;
using Druid.MVVM.WPF.View;
using Common.UI.Helpers;
using UK.Payroll.Common.Theme;

namespace ED.UI.Views
{
    /// <summary>
    /// Interaction logic for UploadSummaryView.xaml
    /// </summary>
    public partial class UploadSummaryView : BaseUserControl
    {
        public UploadSummaryView()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Chooses the publishing text when CakeHRLicensed is set and the uploading text otherwise,
        /// checking again on every read.
        /// </summary>
        public string PleaseWaitText => ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("PublishingPayslipsWaitText") : ResourceHelper.GetString("UploadingPayslipsWaitText");
    }
}
