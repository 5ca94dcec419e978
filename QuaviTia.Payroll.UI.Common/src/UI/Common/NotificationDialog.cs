using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// Tells the user something, in DialogView with a single button.
    /// </summary>
    public class NotificationDialog : ConfirmationDialog, INotificationDialog
    {
        public NotificationDialog(SageDialogService dialogService)
            : base(dialogService)
        {
        }

        /// <summary>True when the user closed the dialog with its button.</summary>
        public bool ShowNotificationDialog(string title, string mainText, string subText) =>
            ShowDialog(DialogType.None, DialogButtonType.Notification, title, mainText, subText);
    }
}
