using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The dialog that the current payslips were uploaded: whether employees see them now or on
    /// the publish date, from "IsImmediatePublish".
    /// </summary>
    public class SuccessfullyUploadedPayslipsViewModel : UploadResultDialogViewModel
    {
        private string _mainText;

        public SuccessfullyUploadedPayslipsViewModel(ILaunchUrlInBrowserHelper launchUrlHelper, SageDialogService dialogService)
            : base(launchUrlHelper, dialogService)
        {
        }

        public string MainText
        {
            get => _mainText;
            private set => SetProperty(ref _mainText, value);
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
