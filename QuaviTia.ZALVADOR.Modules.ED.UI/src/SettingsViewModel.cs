/*
 * Shows a settings screen as a list of PrerequisiteItem setup rows, in one of two layouts chosen
 * by ProductIdentifier.Instance.CakeHRLicensed. One is an ESS layout of seven rows starting with
 * company registration; the other is a Cake layout of seven rows starting with a log-in step.
 * ConfigureSteps rebuilds the whole row list from the company details held by the app service and
 * from two fields, isLoggedIn and holidayStatus. Each action that changes remote or local setup
 * state therefore refreshes those fields first, then rebuilds the rows and raises property changes
 * so the bound view reloads. On view load, the log-in state (Cake layout only) and the holiday
 * status are fetched before the rows are rebuilt. Long-running calls set IsBusy and clear it again
 * in finally blocks.
 */
namespace ED.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using Common.Services.Extensions;
    using Common.UI;
    using Common.UI.Interfaces;
    using Common.UI.Services;

    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;

    using ED.UI.Helpers;
    using ED.UI.ViewModels;

    using ExportDocuments.AppServices.Interfaces;
    using ExportDocuments.AppServices.Interfaces.Enums;

    using GalaSoft.MvvmLight.Command;

    using SDK.API.Interfaces.Enumerations;

    using ContainerHelper = Common.UI.Helpers.ContainerHelper;
    using ProductIdentifier = Common.UI.Helpers.ProductIdentifier;
    using ResourceHelper = UK.Payroll.Common.Theme.ResourceHelper;

    /// <summary>
    /// View model behind the setup dialog; the rows in DialogBindingList carry the commands that
    /// call back into the private action methods below.
    /// </summary>
    public class SettingsViewModel : ViewModelBase
    {
        #region Members
        private readonly IDialogService _dialogService;
        private IExportDocumentsAppService _appService;
        /// <summary>
        /// Only written by UpdateIsLoggedIn and LoginCake; read by the Cake layout and by both
        /// holiday status readers, so it must be current before either of those runs.
        /// </summary>
        private bool isLoggedIn;
        private PrerequisiteItem registerCompany;
        private PrerequisiteItem registerForOnlineDocs;
        private PrerequisiteItem uploadHistoricalPayslips;
        private PrerequisiteItem displayHoliday;
        private PrerequisiteItem visitPortal;
        /// <summary>
        /// Replaced by a new list on every ConfigureSteps call and never changed in place, so the
        /// view sees new rows only after a property change is raised.
        /// </summary>
        private IEnumerable<PrerequisiteItem> _dialogBindingList;
        private string _welcomeTitle;
        private string _welcomeSummary;
        /// <summary>
        /// Read once, when the view model is constructed, and is the same text in both layouts.
        /// </summary>
        private string _welcomeHelpPrompt = ResourceHelper.GetString("WelcomeHelpPrompt");
        /// <summary>
        /// Starting at Unavailable means the holiday toggle does nothing until one of the
        /// GetHolidayStatus methods has read a real value from the service.
        /// </summary>
        private HolidayStatus holidayStatus = HolidayStatus.Unavailable;
        private PrerequisiteItem loginCake;
        private PrerequisiteItem registerCake;
        private PrerequisiteItem manageAccessRightsCake;
        private PrerequisiteItem manageEmployeesCake;
        private PrerequisiteItem uploadHistoricalCake;
        private PrerequisiteItem displayHolidayCake;
        private PrerequisiteItem visitPortalCake;
        /// <summary>
        /// Initial value for HelpId; the setter below raises a property change through the base Set
        /// helper.
        /// </summary>
        private int _helpId = 10600;
        private string busyText = string.Empty;
        #endregion

        public SettingsViewModel(INavigationService ns, IExportDocumentsAppService appService, IDialogService ds)
            : base(ns)
        {
            _appService = appService;
            _dialogService = ds;
            this.CloseCommand = new RelayCommand(this.DoClose);
        }

        #region Oberserver

        #region LoginCake methods

        private async System.Threading.Tasks.Task UpdateIsLoggedIn()
        {
            // A borderless, zero-size window that is neither activated nor shown in the taskbar is
            // created only to be handed to the log-in check, and it is closed as soon as that
            // check returns.
            var solutionControl = new Window
            {
                WindowStyle = WindowStyle.None,
                MaxHeight = 0,
                MaxWidth = 0,
                ShowActivated = false,
                ShowInTaskbar = false
            };

            var loggedInResult = await _appService.CakeServiceOperations.IsLoggedInWithCloudId(solutionControl);
            solutionControl.Close();
            // Counts as logged in only when the result carries non-empty Data; a null result or
            // null or empty Data leaves isLoggedIn false.
            this.isLoggedIn = !string.IsNullOrEmpty(loggedInResult?.Data);
        }

        /// <summary>
        /// Async void override: base.OnViewLoaded runs only after every await below has finished.
        /// If an awaited call throws, the finally block still clears IsBusy, but the exception
        /// leaves the method before the base call.
        /// </summary>
        protected override async void OnViewLoaded(ViewLoadedEventArgs e)
        {
            try
            {
                IsBusy = true;

                // Log-in state only matters to the Cake layout; in the ESS layout isLoggedIn stays
                // false and the holiday reader ignores it.
                if (ProductIdentifier.Instance.CakeHRLicensed)
                {
                    await UpdateIsLoggedIn();
                }

                // Must follow UpdateIsLoggedIn, because in the Cake layout the holiday status is
                // read only when isLoggedIn is already true.
                this.holidayStatus = await this.GetHolidayStatusAsync();

                // The rows are rebuilt here with the fresh log-in and holiday values, replacing
                // whatever Initialise built earlier.
                this.ConfigureSteps();

                this.RaiseAllPropertyChanged();
            }
            finally
            {
                IsBusy = false;
            }

            base.OnViewLoaded(e);
        }

        public string ModuleName
        {
            get
            {
                // Chooses the resource key by licence, so the title switches together with the row
                // layout.
                return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRModuleName") : ResourceHelper.GetString("ModuleName");
            }
        }

        /// <summary>
        /// Without the licence flag this returns the enum's default value without calling the
        /// service; with it, it returns the Data of the service's UpdateStatus call.
        /// HasRegistrationCompleted relies on it to poll a Pending registration.
        /// </summary>
        public CakeSetupStatus GetEmployerStatus()
        {
            return !ProductIdentifier.Instance.CakeHRLicensed ? default(CakeSetupStatus) : this._appService.CakeServiceOperations.UpdateStatus().Data;
        }
        #endregion LoginCake methods

        /// <summary>
        /// Builds the rows before base initialisation so DialogBindingList already holds a list at
        /// that point; holidayStatus is still Unavailable and isLoggedIn is still false unless
        /// something set them earlier.
        /// </summary>
        public override void Initialise(IView view)
        {
            this.ConfigureSteps();
            base.Initialise(view);
        }

        #endregion

        public ICommand CloseCommand { get; private set; }

        #region Private Methods
        private void DoClose()
        {
            // The close callback is empty, so whatever result the close produces is ignored.
            base.OnRequestClose(result =>
            {
            });
        }

        #region ESS

        /// <summary>
        /// Read-only; the view picks up a replaced list only through RaiseAllPropertyChanged.
        /// </summary>
        public IEnumerable<PrerequisiteItem> DialogBindingList
        {
            get { return _dialogBindingList; }
        }

        public string WelcomeTitle
        {
            get
            {
                // Same licence switch as ModuleName, choosing between two resource keys.
                return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRWelcomeTitle") : ResourceHelper.GetString("WelcomeTitle");
            }
        }

        public string WelcomeSummary
        {
            get
            {
                // Same licence switch again, for the summary text under the title.
                return ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRWelcomeSummary") : ResourceHelper.GetString("WelcomeSummary");
            }
        }

        public string WelcomeHelpPrompt
        {
            get
            {
                return _welcomeHelpPrompt;
            }
        }

        /// <summary>
        /// Async void handler bound to a step button; a failure is caught and traced, and the
        /// finally block always clears IsBusy and BusyText whether the call succeeds or fails.
        /// </summary>
        private async void RegisterCompanyAction()
        {
            try
            {
                this.BusyText = "Registering company for Online Payslips";
                IsBusy = true;

                // Online payslips are always requested; online starters are added only when the
                // product reports starters as available, for example giving a list of two
                // services.
                var services = new List<EssServices> { EssServices.OnlinePayslips };

                if (ProductIdentifier.Instance.StartersAvailable)
                {
                    services.Add(EssServices.OnlineStarters);
                }

                var result = await _appService.ServiceStatus.RegisterCompanyAndService(services, this.GetRegisterCompanyDetails());

                // Success means either no result at all or no entry with ResultType Error, so a
                // result holding only warnings still marks the company as registered.
                if (result == null || result != null && !result.Any(v => v.ResultType == SDK.API.Interfaces.ValidationResultType.Error))
                {
                    // Records the registration locally; SetRegisteredStatus itself rebuilds the
                    // rows and raises property changes.
                    this.SetRegisteredStatus(true);
                    this.ConfigureSteps();
                    this.RaiseAllPropertyChanged();
                }
                else
                {
                    // Any Error entry skips the local update and shows the whole result through
                    // the message helper, leaving the rows unchanged.
                    var messageHelper = new UploadDocumentsMessageHelper(_appService);
                    messageHelper.ShowMessage(this.View, result);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
            finally
            {
                IsBusy = false;
                this.BusyText = string.Empty;
            }
        }

        /// <summary>
        /// Mirrors RegisterCompanyAction for the documents service; as there, IsBusy and BusyText
        /// are cleared in finally and exceptions are only traced.
        /// </summary>
        private async void RegisterOnlineDocumentsAction()
        {
            try
            {
                this.BusyText = "Registering company for Online Documents";
                IsBusy = true;

                // Requests online documents, plus online starters when the product makes them
                // available.
                var services = new List<EssServices> { EssServices.OnlineDocuments };

                if (ProductIdentifier.Instance.StartersAvailable)
                {
                    services.Add(EssServices.OnlineStarters);
                }

                var result = await _appService.ServiceStatus.RegisterCompanyAndService(services, this.GetRegisterCompanyDetails());

                // Same success rule as company registration: only an Error entry counts as
                // failure.
                if (result == null || result != null && !result.Any(v => v.ResultType == SDK.API.Interfaces.ValidationResultType.Error))
                {
                    this.SetDocsRegisteredStatus(true);
                    // Re-reads the holiday status after the documents flag has been stored, so the
                    // holiday row is rebuilt from the company details as they stand after
                    // registration.
                    this.holidayStatus = await this.GetHolidayStatusAsync();
                    this.ConfigureSteps();
                    this.RaiseAllPropertyChanged();
                }
                else
                {
                    var messageHelper = new UploadDocumentsMessageHelper(_appService);
                    messageHelper.ShowMessage(this.View, result);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
            finally
            {
                this.IsBusy = false;
                this.BusyText = string.Empty;
            }
        }

        /// <summary>
        /// Opens the access rights screen only for users whose check for AccessRights.FullEss
        /// returns true in Data; otherwise it shows a message and returns.
        /// </summary>
        private void ManageAccessRights()
        {
            var hasAccess = _appService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.FullEss).Data;

            if (!hasAccess)
            {              
                _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.OK, ResourceHelper.GetString("ModuleName"), ResourceHelper.GetString("NoPermissionAccessRights"), MessageBoxButton.OK));
                return;
            }

            base.ShowViewModel<ManageAccessRightsViewModel>(true, false);
        }

        private void ManageYourEmployees()
        {
            // Same gate as ManageAccessRights, but checks the EssManageEmployees right instead.
            var hasAccess = _appService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.EssManageEmployees).Data;

            if (!hasAccess)
            {
                _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.OK, ResourceHelper.GetString("ModuleName"), ResourceHelper.GetString("NoPermissionEmployees"), MessageBoxButton.OK));
                return;
            }

            base.ShowViewModel<ManageEmployeesViewModel>(true, false);
        }

        /// <summary>
        /// Unlike the two rows above it, this row has no access check of its own; it is enabled
        /// only after step one, through canMoveToNextSteps.
        /// </summary>
        private void UploadAnyHistoricalPayslips()
        {            
            base.ShowViewModel<UploadHistoricalPayslipsWorkflowViewModel>(true, false);
        }

        private void VisitPayslipsPortal()
        {
            // Hands off to the payslips service to open the employer portal; nothing in this view
            // model changes afterwards.
            _appService.PayslipsServiceOperations.LaunchEmployerPortal();
        }

        /// <summary>
        /// Sets the reports and starters registered locally and edits the settings list to update the text(if required)
        /// This should only be called when we know registration has been done
        /// </summary>
        /// <param name="isRegistered">Whether the user is registered</param>
        private void SetRegisteredStatus(bool isRegistered)
        {
            // Only local company flags are written here; the remote registration has already
            // happened in the caller.
            _appService.CompanyOperations.SetOnlineReportsSetup(isRegistered);
            if (ProductIdentifier.Instance.StartersAvailable)
            {
                _appService.CompanyOperations.SetOnlineStartersSetup(isRegistered);
            }

            this.ConfigureSteps();
            this.RaiseAllPropertyChanged();
        }

        /// <summary>
        /// Sets the documents and starters registered locally and edits the settings list to update the text(if required).
        /// This should only be called when we know registration has been done
        /// </summary>
        /// <param name="isRegistered">Whether the user is registered</param>
        private void SetDocsRegisteredStatus(bool isRegistered)
        {
            // Stores the documents flag, and the starters flag only when starters are available,
            // as SetRegisteredStatus does.
            _appService.CompanyOperations.SetOnlineDocumentsSetup(isRegistered);
            if (ProductIdentifier.Instance.StartersAvailable)
            {
                _appService.CompanyOperations.SetOnlineStartersSetup(isRegistered);
            }

            // Synchronous re-read of the holiday status; like its async twin, it also stores the
            // value in holidayStatus.
            this.holidayStatus = this.GetHolidayStatus();
            this.ConfigureSteps();
            this.RaiseAllPropertyChanged();
        }

        /// <summary>
        /// Works out details require for the ESS Register Company API call
        /// </summary>
        private RegisterCompanyDto GetRegisterCompanyDetails()
        {
            // Resolved from the container on each call; a missing setting yields an empty string
            // rather than null, because string.Empty is passed as the default.
            var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();

            var regDetails = new RegisterCompanyDto
            {
                accountNumber = settingsService.Get("CustomerIdentifier", string.Empty),
                payrollSerialNumber = settingsService.Get("CallerSerialNumber", string.Empty),
                suppressEmails = ProductIdentifier.Instance.CakeHRLicensed,
            };
            
            return regDetails;
        }

        /// <summary>
        /// Chooses a row layout from the licence flag at call time; the Cake layout also receives
        /// the current log-in state.
        /// </summary>
        private void ConfigureSteps()
        {
            if (ProductIdentifier.Instance.CakeHRLicensed)
            {
                this.ConfigureStepsForCake(this.isLoggedIn);
            }
            else
            {
                this.ConfigureStepsForESS();
            }
        }

        /// <summary>
        /// Every call creates new row objects, so any state held on the previous rows is discarded.
        /// </summary>
        private void ConfigureStepsForESS()
        {
            // Read once per rebuild and used to decide both row text and which steps are enabled.
            var company = this._appService.CompanyOperations.GetCompanyDetails();

            registerCompany = new PrerequisiteItem(DoItNowAction.RegisterCompany, (Action)RegisterCompanyAction, null, null, null);
            registerForOnlineDocs = new PrerequisiteItem(DoItNowAction.RegisterForOnlineDocs, (Action)RegisterOnlineDocumentsAction, null, null, null);
            uploadHistoricalPayslips = new PrerequisiteItem(DoItNowAction.UploadAnyHistoricalPayslips, (Action)UploadAnyHistoricalPayslips);
            displayHoliday = new PrerequisiteItem(DoItNowAction.DisplayHolidayEntitlement, async () => await this.UpdateHolidayStatusOnServiceAsync());
            visitPortal = new PrerequisiteItem(DoItNowAction.VisitPayslipsPortal, (Action)VisitPayslipsPortal);

            // Stays false if the company read fails or reports are not set up, which keeps the
            // later rows disabled.
            var canMoveToNextSteps = false;
            if (company.Validation.Succeeded)
            {
                // Marks each registration row complete straight from the stored company flags.
                registerCompany.ActionComplete = company.Data.OnlineReportsSetup;
                registerForOnlineDocs.ActionComplete = company.Data.OnlineDocumentsSetup;

                if (company.Data.OnlineReportsSetup)
                {
                    registerCompany.Line1 = ResourceHelper.GetString("RegisteredTitle");
                    registerCompany.Line2 = ResourceHelper.GetString("RegisteredDescription");
                    uploadHistoricalPayslips.Line2 = ResourceHelper.GetString("UploadHistoricalDescription");
                    visitPortal.Line2 = ResourceHelper.GetString("StepsOnPortalDescription");

                    canMoveToNextSteps = true;
                }
                else
                {
                    registerCompany.Line1 = ResourceHelper.GetString("NotRegisteredTitle");
                    registerCompany.Line2 = ResourceHelper.GetString("NotRegisteredDescription");

                    // The help link is built by joining a URI prefix resource to a help key
                    // resource.
                    registerCompany.HyperLink = ResourceHelper.GetString("RedirectUriPrefix") + ResourceHelper.GetString("Help.Setup.Register");
                    registerCompany.HyperLinkText = ResourceHelper.GetString("RegisterCompanyHelpText");
                    registerCompany.ShowHyperlink = Visibility.Visible;

                    // While step one is incomplete, later rows show text asking the user to finish
                    // it first.
                    uploadHistoricalPayslips.Line2 = ResourceHelper.GetString("CompleteStep1First");
                    visitPortal.Line2 = ResourceHelper.GetString("CompleteStep1First");
                }

                // The documents row keeps its default text unless documents are already set up.
                if (company.Data.OnlineDocumentsSetup)
                {
                    registerForOnlineDocs.Line1 = ResourceHelper.GetString("RegisteredODTitle");
                    registerForOnlineDocs.Line2 = ResourceHelper.GetString("RegisteredODDescription");
                }                
            }

            // The decorator returns the row to use for the current holidayStatus, and that row
            // replaces the field.
            this.displayHoliday = PrerequisiteItemDecorator.DecorateDisplayHolidayPrerequisiteItem(this.displayHoliday, this.holidayStatus);

            // One chained assignment enables or disables three rows together; the company
            // registration row, the access rights and employees rows and the holiday row are not
            // changed here.
            uploadHistoricalPayslips.EnableDoItNow = visitPortal.EnableDoItNow = registerForOnlineDocs.EnableDoItNow = canMoveToNextSteps;

            // The row order is fixed; the access rights and employees rows are built inline and
            // are not kept in fields.
            _dialogBindingList = new List<PrerequisiteItem>
            {
                registerCompany,
                registerForOnlineDocs,
                new PrerequisiteItem(DoItNowAction.ManageAccessRights, (Action)ManageAccessRights),
                new PrerequisiteItem(DoItNowAction.ManageYourEmployees, (Action)ManageYourEmployees),
                uploadHistoricalPayslips,
                displayHoliday,
                visitPortal
            };
        }

        /// <summary>
        /// Toggles the session: logs in when isLoggedIn is false, otherwise logs out and re-checks
        /// the state.
        /// </summary>
        private async System.Threading.Tasks.Task LoginCake()
        {
            if (!this.isLoggedIn)
            {
                try
                {
                    this.IsBusy = true;

                    // The log-in call is synchronous and returns a result whose non-empty Data
                    // means success.
                    var result = this._appService.CakeServiceOperations.LogInWithCloudId();
                    if (!string.IsNullOrEmpty(result?.Data))
                    {
                        this.isLoggedIn = true;
                        // isLoggedIn is set first because the holiday reader checks it in the Cake
                        // layout.
                        this.holidayStatus = await this.GetHolidayStatusAsync();
                        this.ConfigureSteps();
                        this.RaiseAllPropertyChanged();
                    }

                    // Validation problems are shown independently of the Data check, and only the
                    // first entry's description is displayed.
                    if (result?.Validation != null && !result.Validation.Succeeded && result.Validation.Any())
                    {
                        this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Warning, "Sage Online Services", result.Validation.First().Description, MessageBoxButton.OK));
                    }
                }
                finally
                {
                    this.IsBusy = false;
                }
            }
            else
            {
                try
                {
                    this.IsBusy = true;
                    // After logging out, the state is re-read from the service instead of simply
                    // being set to false.
                    await this._appService.CakeServiceOperations.LogoutFromCloudId();
                    await this.UpdateIsLoggedIn();
                    this.holidayStatus = await this.GetHolidayStatusAsync();
                }
                finally
                {
                    this.IsBusy = false;
                }

                // Runs outside the try block, so the rows are rebuilt only when the log-out path
                // completed without throwing.
                this.ConfigureSteps();
                this.RaiseAllPropertyChanged();
            }
        }

        /// <summary>
        /// Acts on the stored setup status. Pending polls the service through
        /// HasRegistrationCompleted, Complete only shows a message, and any other status starts a
        /// new registration.
        /// </summary>
        private void RegisterCake()
        {
            var company = this._appService.CompanyOperations.GetCompanyDetails();

            if (company.Validation.Succeeded && company.Data != null)
            {
                if (company.Data.CakeSetupStatus == CakeSetupStatus.Pending)
                {
                    // The returned bool is ignored; HasRegistrationCompleted shows its own
                    // messages and may rebuild the rows.
                    this.HasRegistrationCompleted();
                }
                else if (company.Data.CakeSetupStatus == CakeSetupStatus.Complete)
                {
                    this._dialogService.ShowMessage(
                        this.View,
                        new MessageArgs(MessageTypeEnum.OK, ResourceHelper.GetString("CakeHRModuleName"), ResourceHelper.GetString("CakeHRAlreadyRegistered"), MessageBoxButton.OK));
                }
                else
                {
                    // Builds the same request as GetRegisterCompanyDetails; here suppressEmails is
                    // true whenever this Cake path runs under the licence flag.
                    var settingsService = ContainerHelper.Instance.Resolve<ISettingsService>();

                    var regDetails = new RegisterCompanyDto
                                     {
                                         accountNumber = settingsService.Get("CustomerIdentifier", string.Empty),
                                         payrollSerialNumber = settingsService.Get("CallerSerialNumber", string.Empty),
                                         suppressEmails = ProductIdentifier.Instance.CakeHRLicensed,
                                     };

                    // Starts registration with the default CommandOperation value; the stored
                    // status is not changed here.
                    this._appService.CakeServiceOperations.RegisterCakeCompany(default(SDK.API.Interfaces.CommandOperation), regDetails);
                }

                // The holiday status is refreshed only when the company read succeeded.
                this.holidayStatus = this.GetHolidayStatus();
            }          

            // In the Cake layout the rebuild raises property changes itself, so no separate raise
            // is needed here.
            this.ConfigureSteps();
        }

        private void ManageAccessRightsCake()
        {
            // Every Cake action below is gated on a completed registration, which may show its own
            // message and return false.
            if (this.HasRegistrationCompleted())
            {
                // After registration, the FullEss right is still required, as in the ESS layout.
                var hasAccess = this._appService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.FullEss).Data;

                if (!hasAccess)
                {
                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.OK, ResourceHelper.GetString("CakeHRModuleName"), ResourceHelper.GetString("NoPermissionAccessRights"), MessageBoxButton.OK));
                    return;
                }

                base.ShowViewModel<CakeAccessRightsViewModel>(true, false);
            }
        }

        private void ManageEmployeesCake()
        {
            if (this.HasRegistrationCompleted())
            {
                // After registration, the EssManageEmployees right is still required.
                var hasAccess = this._appService.AccessRightsOperations.CheckCurrentUserAccess(AccessRights.EssManageEmployees).Data;

                if (!hasAccess)
                {
                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.OK, "Sage Online Services", ResourceHelper.GetString("NoPermissionEmployees"), MessageBoxButton.OK));
                    return;
                }

                base.ShowViewModel<ManageEmployeesViewModel>(true, false);
            }
        }

        private void UploadHistoricalCake()
        {
            // Needs a completed registration only; no access right is checked.
            if (this.HasRegistrationCompleted())
            {
                base.ShowViewModel<UploadHistoricalPayslipsWorkflowViewModel>(true, false);
            }
        }

        private void VisitPortalCake()
        {
            if (this.HasRegistrationCompleted())
            {
                // Opens the portal through the Cake service rather than the payslips service used
                // by the ESS layout.
                this._appService.CakeServiceOperations.LaunchEmployerPortal();
            }
        }

        /// <summary>
        /// The parameter is passed in from ConfigureSteps, while the holiday decoration below still
        /// reads the holidayStatus field.
        /// </summary>
        private void ConfigureStepsForCake(bool isLoggedIn)
        {
            var company = this._appService.CompanyOperations.GetCompanyDetails();

            // The fifth argument is the button caption: "Log Out" when logged in, otherwise an
            // empty string.
            this.loginCake = new PrerequisiteItem(DoItNowActionCake.Login, (Action)(async () => await LoginCake()), null, null, isLoggedIn ? "Log Out" : string.Empty);
            this.registerCake = new PrerequisiteItem(
                DoItNowActionCake.RegisterCompany,
                (Action)RegisterCake,
                null,
                null,
                company.Validation.Succeeded && company.Data.CakeSetupStatus == CakeSetupStatus.Pending ? "Check Status" : string.Empty);

            this.manageAccessRightsCake = new PrerequisiteItem(DoItNowActionCake.ManageAccessRights, (Action)ManageAccessRightsCake);
            this.manageEmployeesCake = new PrerequisiteItem(DoItNowActionCake.ManageYourEmployees, (Action)ManageEmployeesCake);
            this.uploadHistoricalCake = new PrerequisiteItem(DoItNowActionCake.UploadAnyHistoricalPayslips, (Action)UploadHistoricalCake);
            this.displayHolidayCake = new PrerequisiteItem(DoItNowActionCake.DisplayHolidayEntitlement, async () => await this.UpdateHolidayStatusOnServiceAsync());
            this.visitPortalCake = new PrerequisiteItem(DoItNowActionCake.VisitPayslipsPortal, (Action)VisitPortalCake, null, null, "Go to portal");

            // A logged-in user sees the log-out text with the row marked complete; otherwise the
            // log-in text and a help link are shown.
            if (isLoggedIn)
            {
                this.loginCake.Line1 = ResourceHelper.GetString("Cake.Setup.LogoutTitle");
                this.loginCake.Line2 = ResourceHelper.GetString("Cake.Setup.LogoutDescription");
                this.loginCake.ActionComplete = true;
            }
            else
            {
                this.loginCake.Line1 = ResourceHelper.GetString("Cake.Setup.LoginTitle");
                this.loginCake.Line2 = ResourceHelper.GetString("Cake.Setup.LoginDescription");
                this.loginCake.HyperLink = ResourceHelper.GetString("RedirectUriPrefix") + ResourceHelper.GetString("Help.SetupHR.Register");
                this.loginCake.HyperLinkText = ResourceHelper.GetString("Cake.Setup.LoginHelp");
                this.loginCake.ShowHyperlink = Visibility.Visible;
            }

            // If the company read fails, no EnableDoItNow value is set on any Cake row.
            if (company.Validation.Succeeded)
            {
                switch (company.Data.CakeSetupStatus)
                {
                    // Pending and Complete both enable all five rows only while logged in; for
                    // example, a logged-out user with Complete sees every row disabled but the
                    // register row marked done.
                    case CakeSetupStatus.Pending:
                        {
                            this.registerCake.EnableDoItNow = isLoggedIn;
                            this.manageAccessRightsCake.EnableDoItNow = isLoggedIn;
                            this.manageEmployeesCake.EnableDoItNow = isLoggedIn;
                            this.uploadHistoricalCake.EnableDoItNow = isLoggedIn;
                            this.visitPortalCake.EnableDoItNow = isLoggedIn;
                            this.registerCake.Line1 = ResourceHelper.GetString("Cake.Setup.CheckStatusTitle");
                            this.registerCake.Line2 = ResourceHelper.GetString("Cake.Setup.CheckStatusDescription");
                        }

                        break;
                    case CakeSetupStatus.Complete:
                        {
                            this.registerCake.EnableDoItNow = isLoggedIn;
                            this.manageAccessRightsCake.EnableDoItNow = isLoggedIn;
                            this.manageEmployeesCake.EnableDoItNow = isLoggedIn;
                            this.uploadHistoricalCake.EnableDoItNow = isLoggedIn;
                            this.visitPortalCake.EnableDoItNow = isLoggedIn;
                            this.registerCake.Line1 = ResourceHelper.GetString("Cake.Setup.RegisteredTitle");
                            this.registerCake.Line2 = ResourceHelper.GetString("Cake.Setup.RegisteredDescription");
                            this.registerCake.ActionComplete = true;
                        }
                        break;
                    // Any other status enables only the register row, and only while logged in, so
                    // registration has to happen before the other rows can be used.
                    default:
                        {
                            this.registerCake.EnableDoItNow = isLoggedIn;
                            this.manageAccessRightsCake.EnableDoItNow = false;
                            this.manageEmployeesCake.EnableDoItNow = false;
                            this.uploadHistoricalCake.EnableDoItNow = false;
                            this.visitPortalCake.EnableDoItNow = false;
                        }

                        break;
                }
            }

            // Decorated last, so it uses the holidayStatus computed before this rebuild.
            this.displayHolidayCake = PrerequisiteItemDecorator.DecorateDisplayHolidayPrerequisiteItem(this.displayHolidayCake, this.holidayStatus);

            this._dialogBindingList = new List<PrerequisiteItem>
                                          {
                                              this.loginCake,
                                              this.registerCake,
                                              this.manageAccessRightsCake,
                                              this.manageEmployeesCake,
                                              this.uploadHistoricalCake,
                                              this.displayHolidayCake,
                                              this.visitPortalCake
                                          };

            // This layout raises property changes itself, unlike the ESS layout.
            this.RaiseAllPropertyChanged();
        }

        /// <summary>
        /// Returns true only when the stored status is Complete, or when it is Pending and the
        /// service now reports Complete; in that case the rows are rebuilt first.
        /// </summary>
        private bool HasRegistrationCompleted()
        {
            var company = this._appService.CompanyOperations.GetCompanyDetails();

            if (company.Validation.Succeeded && company.Data != null)
            {
                if (company.Data.CakeSetupStatus == CakeSetupStatus.Complete)
                {
                    return true;
                }

                // A stored Failed status shows the failure message without asking the service.
                if (company.Data.CakeSetupStatus == CakeSetupStatus.Failed)
                {
                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.OK, ResourceHelper.GetString("CakeHRModuleName"), ResourceHelper.GetString("Cake.RegistrationFailed.Message"), MessageBoxButton.OK));
                    return false;
                }

                if (company.Data.CakeSetupStatus == CakeSetupStatus.Pending)
                {
                    // Polls the service for a Pending registration; each outcome other than
                    // Complete shows a message and falls through to false.
                    switch (this.GetEmployerStatus())
                    {
                        case CakeSetupStatus.Complete:
                            this.ConfigureSteps();
                            return true;
                        case CakeSetupStatus.Pending:
                            this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.OK, ResourceHelper.GetString("CakeHRModuleName"), ResourceHelper.GetString("Cake.RegistraionInProgress.Message"), MessageBoxButton.OK));
                            break;
                        case CakeSetupStatus.Failed:
                            this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.OK, ResourceHelper.GetString("CakeHRModuleName"), ResourceHelper.GetString("Cake.RegistrationFailed.Message"), MessageBoxButton.OK));
                            break;
                    }
                }
            }

            // Reached after a failed company read, missing data, an unhandled status, or a poll
            // that did not report Complete.
            return false;
        }

        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Help topic number for the dialog, starting at 10600.
        /// </summary>
        public int HelpId
        {
            get { return _helpId; }
            set { this.Set(() => HelpId, ref _helpId, value); }
        }

        /// <summary>
        /// Caption shown while IsBusy is set; the ESS registration actions clear it in their
        /// finally blocks.
        /// </summary>
        public string BusyText
        {
            get { return this.busyText; }
            set
            {
                this.Set(() => this.BusyText, ref this.busyText, value);
            }
        }
        #endregion Properties

        /// <summary>
        /// Writes holidayStatus as well as returning it, and starts from Unavailable so any failed
        /// check leaves that value.
        /// </summary>
        private HolidayStatus GetHolidayStatus()
        {
            this.holidayStatus = HolidayStatus.Unavailable;

            // In the Cake layout the status is read only while logged in; in the ESS layout this
            // check always passes.
            if (!ProductIdentifier.Instance.CakeHRLicensed || this.isLoggedIn)
            {
                var company = this._appService.CompanyOperations.GetCompanyDetails();
                if (company.Validation.Succeeded)
                {
                    // Settings are fetched only once online services are set up or the Cake
                    // registration is Complete.
                    if (company.Data.IsSetupForOnlineServices || company.Data.CakeSetupStatus == CakeSetupStatus.Complete)
                    {
                        var setting = this._appService.PayslipsServiceOperations.GetPayslipsSettings();
                        if (setting.Success() && setting.Data != null && setting.Data.ShowHolidays.HasValue)
                        {
                            // A stored ShowHolidays of true gives Show, false gives Hide, and a
                            // null value leaves Unavailable.
                            this.holidayStatus = setting.Data.ShowHolidays.Value ? HolidayStatus.Show : HolidayStatus.Hide;
                        }
                    }
                }
            }

            return this.holidayStatus;
        }

        /// <summary>
        /// Async twin of GetHolidayStatus with the same rules; only the payslips settings fetch is
        /// awaited.
        /// </summary>
        private async System.Threading.Tasks.Task<HolidayStatus> GetHolidayStatusAsync()
        {
            this.holidayStatus = HolidayStatus.Unavailable;

            if (!ProductIdentifier.Instance.CakeHRLicensed || this.isLoggedIn)
            {
                var company = this._appService.CompanyOperations.GetCompanyDetails();
                if (company.Validation.Succeeded)
                {
                    if (company.Data.IsSetupForOnlineServices || company.Data.CakeSetupStatus == CakeSetupStatus.Complete)
                    {
                        var setting = await this._appService.PayslipsServiceOperations.GetPayslipsSettingsAsync();
                        if (setting.Success() && setting.Data != null && setting.Data.ShowHolidays.HasValue)
                        {
                            this.holidayStatus = setting.Data.ShowHolidays.Value ? HolidayStatus.Show : HolidayStatus.Hide;
                        }
                    }
                }
            }

            return this.holidayStatus;
        }

        /// <summary>
        /// Flips the holiday display on the service and then locally, rebuilding the rows
        /// afterwards.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateHolidayStatusOnServiceAsync()
        {
            SDK.API.Interfaces.IResult updateResult = null;

            // With no known status there is nothing to flip, so the rows are not rebuilt either.
            if (this.holidayStatus == HolidayStatus.Unavailable)
            {
                return;
            }

            // Sends the opposite of the current state: Hide sends ShowHolidays true, and Show
            // sends false.
            var settingDto = new PayslipSettingDto
                                 {
                                     ShowHolidays = this.holidayStatus == HolidayStatus.Hide
                                 };

            try
            {
                this.IsBusy = true;
                // If this call throws, the finally block clears IsBusy and the exception leaves
                // the method before the rows are rebuilt.
                updateResult = await this._appService.PayslipsServiceOperations.UpdatePayslipsSettingsAsync(settingDto);
            }
            finally
            {
                this.IsBusy = false;
            }

            // On success the local state flips to match what was sent, for example Show becomes
            // Hide.
            if (updateResult.Success())
            {
                if (this.holidayStatus == HolidayStatus.Show)
                {
                    this.holidayStatus = HolidayStatus.Hide;
                }
                else
                {
                    this.holidayStatus = HolidayStatus.Show;
                }
            }
            else
            {
                // On failure the status becomes Unavailable, so later toggles do nothing until a
                // GetHolidayStatus method reads it again.
                this.holidayStatus = HolidayStatus.Unavailable;
            }

            this.ConfigureSteps();
            this.RaiseAllPropertyChanged();
        }
    }
}
