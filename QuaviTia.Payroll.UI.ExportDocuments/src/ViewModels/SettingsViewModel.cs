/*
 * A Prism navigation view model that shows seven HR setup steps as PreRequisiteItem entries and
 * decides which of them the user can act on. When the view is navigated to, it reads the UI
 * parameters and asks the token helper for a token without prompting. It then loads the payslip
 * settings and builds the step list in ConfigureSteps. Each step's action calls back into a method
 * here, which calls the export documents controller and then rebuilds the list. The methods share
 * _authenticationToken, _isLoggedIn, _payslipSettings and UIParameters, and these must be
 * refreshed before ConfigureSteps runs, because that method only reads them. IsBusy is raised
 * around every piece of remote work, and it also stops the window from closing.
 */
using Prism.Common;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.Model;
using QuaviTia.Payroll.UI.ExportDocuments.Views;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using QuaviTia.Payroll.UI.Common.CustomControls;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    public class SettingsViewModel : CommonViewModel, INavigationAware
    {
        private readonly INotificationDialog _notificationDialog;
        private readonly SageDialogService _dialogService;
        private readonly ISolviVanHelper _solviVanHelper;
        private readonly ILaunchUrlInBrowserHelper _launchUrlHelper;
        /// <summary>
        /// Set from the token status in UserIsLoggedIn, and set to true by LoginHR when a token
        /// comes back. ConfigureSteps uses it for the login text and to enable the steps.
        /// </summary>
        internal bool _isLoggedIn;
        private bool _isBusy;
        /// <summary>
        /// Null means the holiday step shows as "Unavailable". It is only filled when a fetch
        /// succeeds with a non-null ShowHolidays, and it is set back to null when a save fails.
        /// </summary>
        internal PayslipSettingsDTO _payslipSettings;
        /// <summary>
        /// Passed to every controller call that takes a token. GetHolidayStatusAsync does nothing
        /// while it is null.
        /// </summary>
        private string _authenticationToken;
        /// <summary>
        /// These step items are created again on every ConfigureSteps call, so any change made to
        /// an older instance is lost at the next rebuild.
        /// </summary>
        internal PreRequisiteItem loginHR;
        internal PreRequisiteItem registerHR;
        internal PreRequisiteItem manageAccessRightsHR;
        internal PreRequisiteItem manageEmployeesHR;
        internal PreRequisiteItem uploadHistoricalHR;
        internal PreRequisiteItem displayHolidayHR;
        internal PreRequisiteItem visitPortalHR;
        /// <summary>
        /// Only VisitPortalHR sets this, and nothing here clears it afterwards.
        /// </summary>
        private string _loadingMessage;
        private ObservableCollection<PreRequisiteItem> _dialogBindingList;

        /// <summary>
        /// Only the API is kept as a property. The remaining services are stored for use by the
        /// step actions and the dialogs.
        /// </summary>
        public SettingsViewModel(INotificationDialog notificationDialog, ISolviVanHelper solviVanHelper, IExportDocumentsContext exportDocumentsContext, IPayrollApi api, SageDialogService dialogService, ILaunchUrlInBrowserHelper launchUrlHelper)
        {
            _notificationDialog = notificationDialog;
            _dialogService = dialogService;
            this._solviVanHelper = solviVanHelper;
            _launchUrlHelper = launchUrlHelper;
            this.Api = api;
            IsBusy = false;
            Initialize();
        }
        public ICommand CloseCommand { get; set; }
        private void Initialize()
        {
            // The close command uses OnClose with CanClose, so it is refused while IsBusy is true.
            CloseCommand = new DelegateCommand(OnClose, CanClose);
        }
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                SetProperty(ref _isBusy, value);
            }
        }
        public string LoadingMessage
        {
            get
            {
                return _loadingMessage;
            }

            set
            {
                SetProperty(ref _loadingMessage, value);
            }
        }
        internal IExportDocumentsUIParameters UIParameters { get; set; }
        internal IApiParameters ApiParameters { get; set; }
        internal ExportDocumentsDomainParameters DomainParameters { get; set; }
        internal NavigationContext NavigationContext { get; set; }
        public ObservableCollection<PreRequisiteItem> DialogBindingList
        {
            get
            {
                return _dialogBindingList;
            }
            set
            {
                SetProperty(ref _dialogBindingList, value);
            }
        }
        internal IPayrollApi Api { get; }

        /// <summary>
        /// Called when the implementer has been navigated to.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            try
            {
                IsBusy = true;

                NavigationContext = navigationContext;

                // Takes the value of the first navigation parameter whatever its key is. If the
                // context is null or the value is of another type, the stored parameters and token
                // stay as they were.
                var uiParameters = navigationContext?.Parameters.FirstOrDefault().Value as IExportDocumentsUIParameters;
                if (uiParameters != null)
                {
                    UIParameters = uiParameters;
                    ApiParameters = uiParameters.ApiParameters;
                    // This asks for a token silently, so a user who is not signed in gets no
                    // prompt when the view opens.
                    _authenticationToken = await UserIsLoggedIn(true);

                    // This test uses the returned token, while ConfigureSteps uses _isLoggedIn,
                    // which comes from the status. A token returned with a non-Default status
                    // therefore counts as signed in here but not in the steps.
                    if (!string.IsNullOrEmpty(_authenticationToken))
                    {
                        // Rebuilds the parameters with the token included, so views opened later
                        // from these steps get the authenticated form.
                        UIParameters = new ExportDocumentsAuthenticatedUIParameters(UIParameters.EmployeeReferences, UIParameters.PayrollUserId,
                                                                                    UIParameters.TaxYearEnd, UIParameters.ProcessDate,
                                                                                    _authenticationToken, UIParameters.ApiParameters);
                    }
                }

                // This runs even when no parameters arrived. In that case the token is usually
                // still null, and the call changes nothing.
                await GetHolidayStatusAsync();
                // ConfigureSteps is async void, so this await does not wait for the list to finish
                // building. The list can be replaced after IsBusy has already been cleared.
                await SafeInvokeAsync(() => { ConfigureSteps(); });
            }
            finally
            {
                // Clearing IsBusy in finally means a failure above still lets the window close
                // again.
                await SafeInvokeAsync(() => { IsBusy = false; });
            }
        }

        internal async Task GetHolidayStatusAsync()
        {
            if (_authenticationToken != null)
            {
                // Clearing the settings first means that a failed call, or a null ShowHolidays,
                // leaves them null. For example, a successful result with ShowHolidays = true is
                // stored, but one with ShowHolidays = null leaves the holiday step "Unavailable".
                _payslipSettings = null;
                var getPayslipSettingsResult = await this.Api.GetController<IExportDocumentsController>()
                                                          .GetPayslipSettingsAsync(_authenticationToken);
                if (getPayslipSettingsResult.Succeeded)
                {
                    if (getPayslipSettingsResult.Data.ShowHolidays != null)
                    {
                        _payslipSettings = getPayslipSettingsResult.Data;
                    }
                }
            }
        }

        /// <summary>
        /// Called to determine if this instance can handle the navigation request.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>
        /// <see langword="true" /> if this instance accepts the navigation request; otherwise, false.
        /// </returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes Prism reuse this instance for every navigation to the view, so
            // OnNavigatedTo runs again on the same state.
            return true;
        }

        /// <summary>
        /// Called when the implementer is being navigated away from.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        internal async Task<string> UserIsLoggedIn(bool suppressUserInteraction = false)
        {
            var invisibleWindow = new Window
            {
                WindowStyle = WindowStyle.None,
                MaxHeight = 0,
                MaxWidth = 0,
                ShowActivated = false,
                ShowInTaskbar = false
            };

            // The first argument decides whether the helper may prompt the user. The token is
            // returned whatever the status is, so callers check that it is not empty.
            var result = await _solviVanHelper.GenerateToken(suppressUserInteraction, false);

            await SafeInvokeAsync(() => { invisibleWindow.Close(); });
            // Only the Default status counts as signed in.
            _isLoggedIn = result.Status == SolviVanStatus.Default;
            return result.Token;
        }
        /// <summary>
        /// ConfigureSteps fetches the stored registration settings without a token on every call.
        /// It then sets each step's text and enablement from those settings, _isLoggedIn and
        /// _payslipSettings.
        /// </summary>
        internal async void ConfigureSteps()
        {
            //Get the HR setup status so we can set the HR sections up
            var companyRegistrationSettingsResult = await Api.GetController<IExportDocumentsController>().GetCompanyRegistrationSettingsAsync();

            // The button reads "Log Out" once signed in. Otherwise the empty text leaves the
            // item's own text in place.
            loginHR = new PreRequisiteItem(DoItNowActionHR.Login, async () =>
            {
                await LoginHR();
            }, null, null, _isLoggedIn ? "Log Out" : string.Empty);
            // When registration has started, the register button becomes a status check.
            // RegisterHR reads the same settings again to choose between polling and starting.
            registerHR = new PreRequisiteItem(DoItNowActionHR.RegisterCompany, async () => { await RegisterHR(); }, null, null,
                companyRegistrationSettingsResult.Succeeded && companyRegistrationSettingsResult.Data.HRSetupStatus ==
                HRSetupStatus.RegistrationStarted ? "Check Status" : string.Empty);
            // These three steps take the method groups directly, so their async void methods run
            // without being awaited.
            manageAccessRightsHR = new PreRequisiteItem(DoItNowActionHR.ManageAccessRights, ManageAccessRightsHR);
            manageEmployeesHR = new PreRequisiteItem(DoItNowActionHR.ManageYourEmployees, ManageEmployeesHR);
            uploadHistoricalHR = new PreRequisiteItem(DoItNowActionHR.UploadAnyHistoricalPayslips, UploadHistoricalHR);
            displayHolidayHR = new PreRequisiteItem(DoItNowActionHR.DisplayHolidayEntitlement, async () =>
            {
                await SetPayslipSettings();
            });
            visitPortalHR = new PreRequisiteItem(DoItNowActionHR.VisitPayslipsPortal, async () => { await VisitPortalHR(); }, null, null, "Go to portal");

            if (_isLoggedIn)
            {
                loginHR.Line1 = ResourceHelper.GetString("HR.Setup.LogoutTitle");
                loginHR.Line2 = ResourceHelper.GetString("HR.Setup.LogoutDescription");
                loginHR.ActionComplete = true;
            }
            else
            {
                loginHR.Line1 = ResourceHelper.GetString("HR.Setup.LoginTitle");
                loginHR.Line2 = ResourceHelper.GetString("HR.Setup.LoginDescription");
                // The help link is built by joining two resource strings, a prefix and a help
                // path.
                loginHR.HyperLink = $"{ResourceHelper.GetString("RedirectUriPrefix")}{ResourceHelper.GetString("Help.SetupHR.Register")}";
                loginHR.HyperLinkText = ResourceHelper.GetString("HR.Setup.LoginHelp");
                loginHR.ShowHyperlink = Visibility.Visible;
            }

            // If the settings call fails, the switch is skipped and every step keeps the
            // enablement it was constructed with.
            if (companyRegistrationSettingsResult.Succeeded)
            {
                switch (companyRegistrationSettingsResult.Data.HRSetupStatus)
                {
                    // Started and Complete enable the same five steps when signed in. They differ
                    // only in the register text, and in ActionComplete, which Complete sets.
                    case HRSetupStatus.RegistrationStarted:
                        registerHR.EnableDoItNow = _isLoggedIn;
                        manageAccessRightsHR.EnableDoItNow = _isLoggedIn;
                        manageEmployeesHR.EnableDoItNow = _isLoggedIn;
                        uploadHistoricalHR.EnableDoItNow = _isLoggedIn;
                        visitPortalHR.EnableDoItNow = _isLoggedIn;
                        registerHR.Line1 = ResourceHelper.GetString("HR.Setup.CheckStatusTitle");
                        registerHR.Line2 = ResourceHelper.GetString("HR.Setup.CheckStatusDescription");
                        break;
                    case HRSetupStatus.RegistrationComplete:
                        registerHR.EnableDoItNow = _isLoggedIn;
                        manageAccessRightsHR.EnableDoItNow = _isLoggedIn;
                        manageEmployeesHR.EnableDoItNow = _isLoggedIn;
                        uploadHistoricalHR.EnableDoItNow = _isLoggedIn;
                        visitPortalHR.EnableDoItNow = _isLoggedIn;
                        registerHR.Line1 = ResourceHelper.GetString("HR.Setup.RegisteredTitle");
                        registerHR.Line2 = ResourceHelper.GetString("HR.Setup.RegisteredDescription");
                        registerHR.ActionComplete = true;
                        break;
                    // For any other status, only registration can be used, and only when signed
                    // in. For example, when signed in and not yet registered, the access rights,
                    // employees, upload and portal steps are all disabled.
                    default:
                        registerHR.EnableDoItNow = _isLoggedIn;
                        manageAccessRightsHR.EnableDoItNow = false;
                        manageEmployeesHR.EnableDoItNow = false;
                        uploadHistoricalHR.EnableDoItNow = false;
                        visitPortalHR.EnableDoItNow = false;
                        break;
                }
            }

            #region displayHolidayHR Button Status
            // The holiday step depends only on the payslip settings, not on login or registration.
            // The settings are null when there is no token, so it also shows "Unavailable" then.
            if (_payslipSettings == null)
            {
                // This is a simple fallback if we couldn't get the existing holiday balance set
                displayHolidayHR.ButtonText = "Unavailable";
                displayHolidayHR.EnableDoItNow = false;
            }
            else
            {
                // The button offers the opposite of the current setting. If the settings object
                // exists but ShowHolidays is null, neither branch matches and the item stays as
                // constructed.
                if (_payslipSettings.ShowHolidays == true)
                {
                    displayHolidayHR.ButtonText = "Hide";
                    displayHolidayHR.EnableDoItNow = true;
                }
                else if (_payslipSettings.ShowHolidays == false)
                {
                    displayHolidayHR.ButtonText = "Show";
                    displayHolidayHR.EnableDoItNow = true;
                }
            }
            #endregion

            await SafeInvokeAsync(() =>
            {
                // A new collection is assigned instead of editing the old one, so SetProperty
                // raises the change for DialogBindingList. The seven items always appear in this
                // fixed order.
                DialogBindingList = new ObservableCollection<PreRequisiteItem>
                {
                    loginHR,
                    registerHR,
                    manageAccessRightsHR,
                    manageEmployeesHR,
                    uploadHistoricalHR,
                    displayHolidayHR,
                    visitPortalHR

                };
            });
        }
        internal async Task LoginHR()
        {
            // Signing in prompts the user, because suppressUserInteraction is false, and signing
            // out clears the helper's token. Both paths end by rebuilding the steps.
            if (!_isLoggedIn)
            {
                try
                {
                    IsBusy = true;

                    var result = await _solviVanHelper.GenerateToken(false, false);
                    // State is only updated when a token comes back. A cancelled or failed prompt
                    // leaves the current state as it was.
                    if (!String.IsNullOrEmpty(result.Token))
                    {
                        _authenticationToken = result.Token;
                        _isLoggedIn = true;

                        if (!string.IsNullOrEmpty(_authenticationToken))
                        {
                            UIParameters = new ExportDocumentsAuthenticatedUIParameters(UIParameters.EmployeeReferences, UIParameters.PayrollUserId,
                                                                                UIParameters.TaxYearEnd, UIParameters.ProcessDate,
                                                                                _authenticationToken, UIParameters.ApiParameters);
                        }

                        await GetHolidayStatusAsync();
                        await SafeInvokeAsync(() => { ConfigureSteps(); });
                    }
                    // Any non-Default status shows the helper's message, even if a token was also
                    // returned and the state above was updated.
                    if (result.Status != SolviVanStatus.Default)
                    {
                        var title = ResourceHelper.GetString($"EDModuleName");
                        _notificationDialog.ShowNotificationDialog(title, result.MessageTitle, result.AdditionalInfo);
                    }
                }
                finally
                {
                    await SafeInvokeAsync(() => { IsBusy = false; });
                }
            }
            else
            {
                try
                {
                    IsBusy = true;

                    // After the token is cleared, UserIsLoggedIn(true) resets _isLoggedIn from a
                    // fresh token request, without prompting the user. The stored
                    // _authenticationToken is not replaced here, so GetHolidayStatusAsync still
                    // uses the old value.
                    await _solviVanHelper.ClearToken();
                    await UserIsLoggedIn(true);
                    await GetHolidayStatusAsync();
                    await SafeInvokeAsync(() => { ConfigureSteps(); });
                }
                finally
                {
                    await SafeInvokeAsync(() => { IsBusy = false; });
                }
            }
        }
        internal async Task RegisterHR()
        {

            try
            {
                // The registration step branches on the stored setup status: it either polls
                // progress, reports that the company is already registered, or starts a
                // registration.
                IsBusy = true;

                //Get the HR setup status so we can set the HR sections up
                var companySettingsResult = await Api.GetController<IExportDocumentsController>().GetCompanyRegistrationSettingsAsync();

                if (companySettingsResult.Succeeded && companySettingsResult.Data != null)
                {
                    if (companySettingsResult.Data.HRSetupStatus == HRSetupStatus.RegistrationStarted)
                    {
                        await GetCompanyRegistrationStatus();
                    }
                    else if (companySettingsResult.Data.HRSetupStatus == HRSetupStatus.RegistrationComplete)
                    {
                        _notificationDialog.ShowNotificationDialog(ResourceHelper.GetString("EDModuleName"), ResourceHelper.GetString("HRAlreadyRegistered"), "");
                    }
                    else
                    {
                        // The account and serial numbers come from ApiParameters and become null
                        // when it is null. suppressEmails is always true here.
                        var companyRegistrationStatus = new CompanyRegistrationDTO
                        {
                            accountNumber = ApiParameters?.AccountNumber,
                            payrollSerialNumber = ApiParameters?.SerialNumber,
                            suppressEmails = true
                        };

                        //Register the company
                        var result = await Api.GetController<IExportDocumentsController>().StartCompanyRegistrationAsync(companyRegistrationStatus, _authenticationToken);
                        if (!result.Succeeded)
                        {
                            // Each message from the failed result goes on its own line under the
                            // main error text.
                            ShowErrorMessage(ResourceHelper.GetString("HR.RegistrationFailed.Message"), string.Join(Environment.NewLine, result.Messages));
                        }
                    }

                    // The holiday settings are reloaded only when the settings call succeeded, but
                    // the steps are rebuilt either way.
                    await GetHolidayStatusAsync();
                }

                await SafeInvokeAsync(() => { ConfigureSteps(); });
            }
            finally
            {
                await SafeInvokeAsync(() => { IsBusy = false; });
            }
        }
        internal async void ManageAccessRightsHR()
        {
            // The result of this check is ignored, so the user always goes on to the access rights
            // view. The check still runs for its dialogs and for recording a completed
            // registration.
            await GetCompanyRegistrationStatus();

            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("UIParameters", UIParameters);

            // The navigation service comes from the context saved in OnNavigatedTo. Before any
            // navigation it is null, and nothing happens.
            NavigationContext?.NavigationService.RequestNavigate("ManageAccessRightsView", navigationParameters);
        }
        internal async void ManageEmployeesHR()
        {
            // Only a completed registration, either confirmed or just recorded, lets the user open
            // the employee view.
            if (await GetCompanyRegistrationStatus())
            {
                var navigationParameters = new NavigationParameters();
                navigationParameters.Add("UIParameters", UIParameters);
                navigationParameters.Add("ParentView", typeof(SettingsView));

                NavigationContext?.NavigationService.RequestNavigate("ManageEmployeesView", navigationParameters);
            }
        }
        /// <summary>
        /// Opens the upload view without checking the registration status.
        /// </summary>
        internal void UploadHistoricalHR()
        {
            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("UIParameters", UIParameters);
            // ParentView is a string here but a Type in ManageEmployeesHR, so code reading it gets
            // whichever form the calling step passed.
            navigationParameters.Add("ParentView", "SettingsView");

            NavigationContext?.NavigationService.RequestNavigate("UploadHistoricalPayslipsView", navigationParameters);
        }
        internal async Task VisitPortalHR()
        {
            IsBusy = true;
            LoadingMessage = ResourceHelper.GetString("HR.Setup.VisitPortalLoadingMessage");

            try
            {
                var getPortalUrlResult = await Api.GetController<IExportDocumentsController>().GetHREmployerPortalURLAsync(_authenticationToken);

                // A failed result and a successful result with an empty URL both show the same
                // portal error, followed by the result's messages.
                if (!getPortalUrlResult.Succeeded || string.IsNullOrEmpty(getPortalUrlResult.Data))
                {
                    ShowErrorMessage(ResourceHelper.GetString("HR.UploadCurrentPayslips.Successful.PortalError.MainText"),
                        string.Join(Environment.NewLine, getPortalUrlResult.Messages));
                }
                else
                {
                    // The browser helper receives the main window and the dialog service together
                    // with the URL.
                    _launchUrlHelper.LaunchUrlInBrowser(Application.Current.MainWindow,_dialogService, getPortalUrlResult.Data );
                }
            }
            catch (Exception exception)
            {
                // The inner exception's message is shown when there is one, because it is usually
                // more specific than the outer wrapper's.
                ShowErrorMessage(ResourceHelper.GetString("HR.UploadCurrentPayslips.Successful.PortalError.MainText"), exception.InnerException?.Message ?? exception.Message);
            }
            finally
            {
                await SafeInvokeAsync(() => { IsBusy = false; });
            }
        }

        internal async Task SetPayslipSettings()
        {
            IResult setPayslipSettingsResult = null;

            // With no settings loaded there is nothing to toggle. ConfigureSteps also disables the
            // button in that case.
            if (_payslipSettings == null)
            {
                return;
            }

            // The value is flipped in place before saving: true becomes false, false becomes true,
            // and null stays null. For example, true is sent as false, and after a successful save
            // the rebuilt button reads "Show".
            _payslipSettings.ShowHolidays = _payslipSettings.ShowHolidays == null ? null : !_payslipSettings.ShowHolidays;
            try
            {
                IsBusy = true;
                // If this call throws, finally clears IsBusy and the exception propagates, so the
                // code below does not run.
                setPayslipSettingsResult = await Api.GetController<IExportDocumentsController>().SetPayslipSettingsAsync(_payslipSettings, _authenticationToken);
            }
            finally
            {
                await SafeInvokeAsync(() => { IsBusy = false; });
            }
            // A failed save does not restore the old value. It drops the settings, so the holiday
            // step becomes "Unavailable" until they are fetched again.
            if (!setPayslipSettingsResult.Succeeded)
            {
                _payslipSettings = null;
            }

            await SafeInvokeAsync(() => { ConfigureSteps(); });
        }
        /// <summary>
        /// Decides whether the dialog may be closed
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal bool CanClose(object obj)
        {
            // Returns false while any busy section is running, so the command cannot close the
            // window in the middle of a call.
            var canClose = true;

            // Prevent window closing while app is busy
            if (IsBusy)
            {
                canClose = false;
            }

            return canClose;
        }

        /// <summary>
        /// Closes the dialog window
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal void OnClose(object obj)
        {
            // Only a Window passed as the command parameter is closed. Any other value is ignored.
            if (obj is Window window)
            {
                window.Close();
            }
        }

        /// <summary>
        /// Returns true only when the status call, which takes the token, reports
        /// RegistrationComplete, either at once or on the second query. A failed call, or a status
        /// not handled below, returns false without a dialog.
        /// </summary>
        internal async Task<bool> GetCompanyRegistrationStatus()
        {
            var companyRegistrationStatus = await Api.GetController<IExportDocumentsController>().GetCompanyRegistrationStatusAsync(_authenticationToken);

            if (companyRegistrationStatus.Succeeded)
            {
                switch (companyRegistrationStatus.Data)
                {
                    case HRSetupStatus.RegistrationComplete:
                        return true;
                    case HRSetupStatus.RegistrationFailed:
                        _notificationDialog.ShowNotificationDialog(ResourceHelper.GetString("EDModuleName"), ResourceHelper.GetString("HR.RegistrationFailed.Message"), "");
                        break;
                    case HRSetupStatus.RegistrationStarted:
                        // Started leads to an immediate second status query. Only that second
                        // answer decides between recording completion and showing a progress or
                        // failure message.
                        var result = await Api.GetController<IExportDocumentsController>().GetCompanyRegistrationStatusAsync(_authenticationToken);

                        if (result.Succeeded)
                        {
                            switch (result.Data)
                            {
                                case HRSetupStatus.RegistrationComplete:
                                    var hrSetupStatus = new CompanyRegistrationSettingsDTO
                                    {
                                        HRSetupStatus = HRSetupStatus.RegistrationComplete
                                    };

                                    // Stores RegistrationComplete in the settings that
                                    // ConfigureSteps reads, so the rebuilt steps show the company
                                    // as registered. The result of the save is not checked.
                                    await Api.GetController<IExportDocumentsController>().SetCompanyRegistrationSettingsAsync(hrSetupStatus);
                                    await SafeInvokeAsync(() => { ConfigureSteps(); });
                                    return true;
                                case HRSetupStatus.RegistrationStarted:
                                    _notificationDialog.ShowNotificationDialog(ResourceHelper.GetString("EDModuleName"), ResourceHelper.GetString("HR.RegistrationInProgress.Message"), "");
                                    break;
                                case HRSetupStatus.RegistrationFailed:
                                    _notificationDialog.ShowNotificationDialog(ResourceHelper.GetString("EDModuleName"), ResourceHelper.GetString("HR.RegistrationFailed.Message"), "");
                                    break;
                            }
                        }

                        break;
                }
            }

            return false;

        }
        private void ShowErrorMessage(string mainText, string subText)
        {
            // The error dialog is always a wide OK dialog with the resource error title. Only its
            // main text and sub text change between callers.
            var dialogParameters = new DialogParameters
            {
                { "Parameters", new Params() {
                        Type = DialogType.Ok,
                        MainText = mainText,
                        SubText = subText,
                        Size= DialogSize.Wide,
                        Title= ResourceHelper.GetString("HR.ErrorMessage.Title"),
                        ConfirmButtonText = "OK" } }
            };
            // The main window is passed as the owner, and no callback is given, so the dialog's
            // result is not used.
            _dialogService.ShowDialog("DialogView", dialogParameters, null, Application.Current.MainWindow);
        }
    }
}
