using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The dialog that the P60s were uploaded.
    /// </summary>
    public class SuccessfullyUploadedP60sViewModel : UploadResultDialogViewModel
    {
        public SuccessfullyUploadedP60sViewModel(ILaunchUrlInBrowserHelper launchUrlHelper, SageDialogService dialogService)
            : base(launchUrlHelper, dialogService)
        {
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            base.OnDialogOpened(parameters);
            Title = ResourceHelper.GetString("HR.UploadOnlineP60s.Title") ?? string.Empty;
        }
    }
}
