using System;
using System.Diagnostics;
using System.Windows;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments
{
    /// <summary>
    /// Opens a web address in the user's browser; when the browser cannot be started the user is
    /// told so, with the address, in a dialog over the owner window.
    /// </summary>
    public class LaunchUrlInBrowserHelper : ILaunchUrlInBrowserHelper
    {
        public void LaunchUrlInBrowser(Window owner, SageDialogService dialogService, string url)
        {
            try
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception exception)
            {
                var dialogParameters = new DialogParameters
                {
                    {
                        "Parameters", new Params
                        {
                            Type = DialogType.Error,
                            MainText = url,
                            SubText = exception.Message,
                            Size = DialogSize.Small,
                            Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                            ConfirmButtonText = "OK",
                        }
                    }
                };
                dialogService.ShowDialog("DialogView", dialogParameters, null, owner);
            }
        }
    }
}
