using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using System.Windows;

namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// Asks the user to confirm, in DialogView with a confirm and a dismiss button.
    /// </summary>
    public class ConfirmationDialog : IConfirmationDialog
    {
        private readonly SageDialogService _dialogService;

        public ConfirmationDialog(SageDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        /// <summary>True when the user confirmed.</summary>
        public bool ShowConfirmationDialog(string title, string mainText, string subText) =>
            ShowDialog(DialogType.Confirmation, DialogButtonType.Confirmation, title, mainText, subText);

        /// <summary>Shows DialogView of the type and buttons given; true when closed with OK.</summary>
        protected bool ShowDialog(DialogType type, DialogButtonType buttonType, string title, string mainText, string subText)
        {
            var confirmed = false;
            var parameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = type,
                        ButtonType = buttonType,
                        Size = DialogSize.Small,
                        Title = title,
                        MainText = mainText,
                        SubText = subText
                    }
                }
            };

            _dialogService.ShowDialog(nameof(Views.DialogView), parameters, r => confirmed = r.Result == ButtonResult.OK, Application.Current?.MainWindow);
            return confirmed;
        }
    }
}
