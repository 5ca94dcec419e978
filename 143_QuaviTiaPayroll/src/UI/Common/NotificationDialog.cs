using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using System.Windows;

namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// Tells the user something, in DialogView with a single button.
    /// </summary>
    public class NotificationDialog : INotificationDialog
    {
        private readonly SageDialogService _dialogService;

        public NotificationDialog(SageDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        /// <summary>True when the user closed the dialog with its button.</summary>
        public bool ShowNotificationDialog(string title, string mainText, string subText)
        {
            var acknowledged = false;
            var parameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.None,
                        ButtonType = DialogButtonType.Notification,
                        Size = DialogSize.Small,
                        Title = title,
                        MainText = mainText,
                        SubText = subText
                    }
                }
            };

            _dialogService.ShowDialog(nameof(Views.DialogView), parameters, r => acknowledged = r.Result == ButtonResult.OK, Application.Current?.MainWindow);
            return acknowledged;
        }
    }
}
