using System;
using System.Linq;
using System.Windows;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using ExportDocuments.AppServices.Interfaces;
using ImportTimesheets.AppServices.Interfaces;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;

namespace ImportTimesheets.UI.Helpers
{
    /// <summary>
    /// Tells the user why the online timesheets service refused a request: the service's messages
    /// in one error message. When the service did not accept the sign-in (an authorisation
    /// failure), the user is asked whether to open the timesheets portal to sign in there.
    /// </summary>
    public class ServiceMessageHelper
    {
        private readonly IImportTimesheetsAppService _timesheetsService;

        public ServiceMessageHelper(IExportDocumentsAppService exportDocumentsService, IImportTimesheetsAppService timesheetsService)
        {
            _timesheetsService = timesheetsService;
        }

        public void ShowMessage(IView view, IValidationCollection log)
        {
            var results = log?.ToList() ?? new System.Collections.Generic.List<IValidationResult>();
            var text = string.Join(Environment.NewLine, results.Select(r => r.Description).Where(d => !string.IsNullOrEmpty(d)));
            var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();

            if (results.Any(r => r.ResultType == ValidationResultType.Authorisation))
            {
                dialogService.ShowMessage(view, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
                    text + Environment.NewLine + Environment.NewLine + "Do you want to open the Online Timesheets portal to sign in?",
                    a =>
                    {
                        if (a.Result == MessageResultEnum.Yes)
                        {
                            _timesheetsService.SetupOperations.LaunchEmployerPortal();
                        }
                    }));
                return;
            }

            dialogService.ShowMessage(view, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), text, MessageBoxButton.OK));
        }
    }
}
