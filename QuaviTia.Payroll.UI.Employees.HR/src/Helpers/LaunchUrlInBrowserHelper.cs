using System;
using System.Diagnostics;
using System.Windows;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers
{
    /// <summary>
    /// Opens a web address (the HR portal) in the user's browser; when the browser cannot be
    /// started, the user is told why in a dialog over the owner window.
    /// </summary>
    public class LaunchUrlInBrowserHelper : ILaunchUrlInBrowserHelper
    {
        public void LaunchUrlInBrowser(Window owner, SageDialogService dialogService, string url)
        {
            try
            {
                Process.Start(new ProcessStartInfo(url));
            }
            catch (Exception exception)
            {
                var parameters = new DialogParameters
                {
                    {
                        "Parameters", new Params
                        {
                            Type = DialogType.Error,
                            MainText = "The web page could not be opened.",
                            SubText = exception.Message,
                            Size = DialogSize.Small,
                            Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                            ConfirmButtonText = "OK"
                        }
                    }
                };

                dialogService.ShowDialog("DialogView", parameters, null, owner);
            }
        }
    }
}
