/*
 * Backs the settings checklist of four prerequisite steps: register the company, manage access
 * rights, manage employees and visit the portal. ConfigureSteps rebuilds every step from the
 * company details held by the export-documents service, and it runs at Initialise and again after
 * registration. Registration calls the timesheets service, records the setup flags, rebuilds the
 * steps and raises all property changes so bindings pick up the new list. The other steps open
 * child view models or launch the portal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight.Command;
using ImportTimesheets.AppServices.Interfaces;
using SDK.API.Interfaces;
using Common.UI;
using ExportDocuments.AppServices.Interfaces;
using UK.Payroll.Common.Theme;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using ImportTimesheets.UI.Helpers;
using System.Linq.Expressions;
using SDK.API.Interfaces.Enumerations;
using RegisterCompanyDto = ExportDocuments.AppServices.Interfaces.RegisterCompanyDto;

namespace ImportTimesheets.UI
{
    public class SettingsViewModel : ViewModelBase
    {
        readonly IDialogService _dialogService;
        private IImportTimesheetsAppService _timesheetsService;
        private IExportDocumentsAppService _exportDocumentsService;

        /// <summary>
        /// These three step fields are replaced with new instances on every ConfigureSteps call, so
        /// earlier references go stale.
        /// </summary>
        PrerequisiteItem registerCompany;

        PrerequisiteItem manageEmployees;

        PrerequisiteItem visitPortal;


        IEnumerable<PrerequisiteItem> _dialogBindingList;
        private string busyText = string.Empty;


        public SettingsViewModel(INavigationService ns, IImportTimesheetsAppService appService, IExportDocumentsAppService exportDocumentsService, IDialogService ds)
            : base(ns)
        {
            _timesheetsService = appService;
            _exportDocumentsService = exportDocumentsService;
            _dialogService = ds;
            CloseCommand = new RelayCommand(DoClose);
        }

        public override void Initialise(IView view)
        {
            // Builds the checklist before base initialisation runs.
            ConfigureSteps();

            base.Initialise(view);

        }

        private RegisterCompanyDto GetRegisterCompanyDetails()
        {
            // Resolved from the container on each call, not injected. Missing settings fall back
            // to empty strings.
            ISettingsService _settingsService =
                ContainerHelper.Instance.Resolve<ISettingsService>();

            RegisterCompanyDto dto = new RegisterCompanyDto()
            {
                accountNumber = _settingsService.Get("CustomerIdentifier", ""),
                payrollSerialNumber = _settingsService.Get("CallerSerialNumber", ""),
                additionalParameters = "?timesheetsRegistration=true"
            };
            return dto;
        }

        public ICommand CloseCommand { get; private set; }

        void DoClose()
        {
            // Requests close with a callback that does nothing with the result.
            OnRequestClose(result=>
                {
                });
        }

        #region bindings

        /// <summary>
        /// String to display on the blocker while we do something async
        /// </summary>
        public string BusyText
        {
            get { return busyText; }
            set { Set(() => BusyText, ref busyText, value); }
        }

        /// <summary>
        /// Has no notification of its own; ConfigureSteps replaces the list and callers then raise
        /// all property changes.
        /// </summary>
        public IEnumerable<PrerequisiteItem> DialogBindingList
        {
            get { return _dialogBindingList; }
        }

        /// <summary>
        /// Async void because it runs as a checklist action; exceptions are caught and traced here,
        /// and the busy state is cleared in finally.
        /// </summary>
        private async void RegisterCompanyAsync()
        {
            try
            {
                BusyText = "Registering company for Timesheets";

                IsBusy = true;
                IValidationCollection result = null;

                List<EssServices> selectedProducts = new List<EssServices>() { EssServices.OnlineTimesheets };

                // Online Starters is registered alongside Timesheets only when the product reports
                // it available.
                if (ProductIdentifier.Instance.StartersAvailable)
                {
                    selectedProducts.Add(EssServices.OnlineStarters);
                }
                
                result = await _timesheetsService.StatusOperations.RegisterCompanyAndService(selectedProducts, GetRegisterCompanyDetails());

                // A null result counts as success.
                if (result == null || result.Succeeded)
                {
                    // SetRegisteredStatus already rebuilds the steps and raises all changes, so
                    // the next two calls repeat that work.
                    SetRegisteredStatus(true);
                    ConfigureSteps();
                    base.RaiseAllPropertyChanged();
                }
                else
                {
                    // Failure messages are shown through a helper that is given both services.
                    var helper = new ServiceMessageHelper(_exportDocumentsService, _timesheetsService);

                    helper.ShowMessage(View, result);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
            finally
            {
                IsBusy = false;
                BusyText = string.Empty;
            }
            
        }

        void ManageAccessRights()
        {
            ShowViewModel<ManageAccessRightsViewModel>(true, false);
        }

        void ManageYourEmployees()
        {
            ShowViewModel<ManageEmployeesViewModel>(true, false);
        }
        
        void VisitTimesheetPortal()
        {
            _timesheetsService.SetupOperations.LaunchEmployerPortal();
        }
      
        #endregion

        /// <summary>
        /// The Starters flag is written only when Starters is available, mirroring the product list
        /// sent at registration.
        /// </summary>
        private void SetRegisteredStatus(bool isRegistered)
        {
            _exportDocumentsService.CompanyOperations.SetOnlineTimeSheetsSetup(isRegistered, CommandOperation.Default);
            if (ProductIdentifier.Instance.StartersAvailable)
            {
                _exportDocumentsService.CompanyOperations.SetOnlineStartersSetup(isRegistered, CommandOperation.Default);
            }
            ConfigureSteps();
            base.RaiseAllPropertyChanged();
        }

        private void ConfigureSteps()
        {
            // On failure, registerCompany keeps its default completion state and text, and the two
            // dependent steps are disabled.
            var result = _exportDocumentsService.CompanyOperations.GetCompanyDetails(CommandOperation.Default);

            registerCompany = new PrerequisiteItem(DoItNowAction.RegisterCompany, RegisterCompanyAsync);
            visitPortal = new PrerequisiteItem(DoItNowAction.VisitTimesheetPortal, VisitTimesheetPortal);
            manageEmployees = new PrerequisiteItem(DoItNowAction.ManageYourEmployees, ManageYourEmployees);


            if (result.Validation.Succeeded)
            {
                // Completion mirrors the stored Timesheets setup flag. Managing employees and
                // visiting the portal are enabled only once that flag is set.
                registerCompany.ActionComplete = result.Data.OnlineTimesheetsSetup;

                manageEmployees.EnableDoItNow = visitPortal.EnableDoItNow = registerCompany.ActionComplete;

                if (result.Data.OnlineTimesheetsSetup)
                {
                    registerCompany.Line1 = ResourceHelper.GetString("RegisteredTitle");
                    registerCompany.Line2 = ResourceHelper.GetString("RegisteredDescription");
                    visitPortal.Line2 = ResourceHelper.GetString("StepsOnPortalDescription");
                }
                else
                {
                    registerCompany.Line1 = ResourceHelper.GetString("NotRegisteredTitle");
                    registerCompany.Line2 = ResourceHelper.GetString("NotRegisteredDescription");
                    visitPortal.Line2 = ResourceHelper.GetString("CompleteStep1First");
                }
            }
            else
            {
                manageEmployees.EnableDoItNow = false;
                visitPortal.EnableDoItNow = false;
            }

            // Display order is fixed. The access-rights step is built here with defaults and is
            // never gated on registration.
            _dialogBindingList = new List<PrerequisiteItem>() { 
                registerCompany,
                new PrerequisiteItem(DoItNowAction.ManageAccessRights, ManageAccessRights), 
                manageEmployees, 
                visitPortal
            };

        }

        public string ModuleName
        {
         get { return ResourceHelper.GetString("ModuleName"); }
        }
    }
}
