using System;
using System.Threading.Tasks;
using System.Windows;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// Base of the screens that upload documents (payslips, P60s) to the online HR service: the
    /// screen's parameters and navigation, the HR portal's address, the upload error dialogs for
    /// the kind of document the screen uploads, and the notice that no employee is registered for
    /// online documents.
    /// </summary>
    public abstract class BaseUploadViewModel : CommonViewModel
    {
        protected readonly SageDialogService _dialogService;
        protected readonly UploadErrorService _uploadErrorService;
        private string _sageHrPortalUrl;

        protected BaseUploadViewModel(SageDialogService dialogService, UploadErrorService uploadErrorService)
        {
            _dialogService = dialogService;
            _uploadErrorService = uploadErrorService;
        }

        /// <summary>The kind of document the screen uploads, e.g. "OnlineP60s".</summary>
        protected abstract string UploadDocumentType { get; }

        internal IExportDocumentsUIParameters UIParameters { get; set; }

        internal NavigationContext NavigationContext { get; set; }

        public string SageHrPortalUrl
        {
            get => _sageHrPortalUrl;
            set => SetProperty(ref _sageHrPortalUrl, value);
        }

        protected void ShowErrorDialog(Window owner, string mainText, string subText)
        {
            _uploadErrorService.ShowErrorDialog(owner, mainText, subText);
        }

        protected void ShowErrorOnUploadView(Window owner, string message)
        {
            _uploadErrorService.ShowErrorOnUploadView(owner, message, UploadDocumentType, SageHrPortalUrl);
        }

        protected void ShowWarningOnUploadView(Window owner, string mainText, string message, Action onComplete)
        {
            _uploadErrorService.ShowWarningOnUploadView(owner, mainText, message, UploadDocumentType, SageHrPortalUrl, onComplete);
        }

        protected void GenerateCompanyUploadWarningMessage(string errorMessage, out string baseMessage, out string warningMessage)
        {
            _uploadErrorService.GenerateCompanyUploadWarningMessage(errorMessage, UploadDocumentType, out baseMessage, out warningMessage);
        }

        /// <summary>Clears the import cache of the company.</summary>
        protected Task<QuaviTia.Payroll.Common.IResult> DeleteImportCache(IPayrollApi api)
        {
            return api.GetController<IFileController>().DeleteImportCache();
        }

        /// <summary>
        /// Tells the user that no employee is registered for online documents and, when the user
        /// agrees, opens the manage employees screen, which returns to the given screen.
        /// </summary>
        protected async Task NoEmployeesRegisteredForOnlineDocuments(string mainText, string subText, Type parentView)
        {
            var manageEmployees = false;
            await SafeInvokeAsync(() =>
            {
                var parameters = new DialogParameters
                {
                    {
                        "Parameters", new Params
                        {
                            Type = DialogType.Information,
                            ButtonType = DialogButtonType.Confirmation,
                            Size = DialogSize.Small,
                            MainText = mainText,
                            SubText = subText
                        }
                    }
                };
                _dialogService.ShowDialog(nameof(Common.Views.DialogView), parameters, r => manageEmployees = r.Result == ButtonResult.OK, Application.Current?.MainWindow);
            });

            if (manageEmployees)
            {
                var parameters = new NavigationParameters
                {
                    { "UIParameters", UIParameters },
                    { "ParentView", parentView }
                };
                NavigationContext?.NavigationService.RequestNavigate("ManageEmployeesView", parameters);
            }
        }
    }
}
