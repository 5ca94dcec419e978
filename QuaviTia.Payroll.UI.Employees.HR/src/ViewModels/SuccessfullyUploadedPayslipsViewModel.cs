using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.ViewModels;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The dialog that the current payslips were uploaded: whether employees see them now or on
    /// the publish date, from "IsImmediatePublish".
    /// </summary>
    public class SuccessfullyUploadedPayslipsViewModel : UploadResultDialogViewModel
    {
        public SuccessfullyUploadedPayslipsViewModel(LaunchPortal launchPortal)
            : base(launchPortal)
        {
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            base.OnDialogOpened(parameters);
            parameters.TryGetValue("IsImmediatePublish", out bool isImmediatePublish);
            Title = ResourceHelper.GetString("HR.UploadCurrentPayslips.Title") ?? string.Empty;
            MainText = ResourceHelper.GetString(isImmediatePublish
                ? "HR.UploadCurrentPayslips.Successful.PublishedNow"
                : "HR.UploadCurrentPayslips.Successful.PublishedOnDate");
        }
    }
}
