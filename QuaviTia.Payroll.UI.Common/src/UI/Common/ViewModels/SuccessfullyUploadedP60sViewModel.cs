/*
 * Reports that the P60s were uploaded, with the portal button from the base class.
 */
using Prism.Services.Dialogs;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The dialog that the P60s were uploaded.
    /// </summary>
    public class SuccessfullyUploadedP60sViewModel : UploadResultDialogViewModel
    {
        public SuccessfullyUploadedP60sViewModel(LaunchPortal launchPortal)
            : base(launchPortal)
        {
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            base.OnDialogOpened(parameters);
            // Only the title is set; MainText and Message stay empty, and a missing resource gives
            // an empty title.
            Title = ResourceHelper.GetString("HR.UploadOnlineP60s.Title") ?? string.Empty;
        }
    }
}
