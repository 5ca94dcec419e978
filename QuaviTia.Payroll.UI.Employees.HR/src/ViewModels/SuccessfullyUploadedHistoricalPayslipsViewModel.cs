/*
 * Opens the upload-success dialog through the base class, then sets its title from the historical
 * payslips resource, or to empty when that resource returns null.
 */
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.ViewModels;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The dialog that the historical payslips were uploaded.
    /// </summary>
    public class SuccessfullyUploadedHistoricalPayslipsViewModel : UploadResultDialogViewModel
    {
        public SuccessfullyUploadedHistoricalPayslipsViewModel(LaunchPortal launchPortal)
            : base(launchPortal)
        {
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            // The base runs first, so the title set next has the final say.
            base.OnDialogOpened(parameters);
            Title = ResourceHelper.GetString("HR.UploadHistoricalPayslips.Title") ?? string.Empty;
        }
    }
}
