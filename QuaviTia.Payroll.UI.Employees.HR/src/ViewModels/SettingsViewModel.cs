/*
 * Drives an HR setup checklist: on navigation it reads the export parameters, silently tries to
 * get an authentication token, and then builds six PreRequisiteItem steps whose enabled state
 * depends on the login flag and the company registration status returned by the API. Each step's
 * action (log in or out, register the company, open the access rights, employees or historical
 * upload views, or open the employer portal) either navigates away or ends by calling
 * ConfigureSteps, so the list is rebuilt to match the new state. OnNavigatedTo must run before any
 * action, because the actions read UIParameters, ApiParameters and NavigationContext. While IsBusy
 * is true, CloseCommand refuses to close.
 */
using AsyncAwaitBestPractices.MVVM;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Employees.HR.Views;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels;

public class SettingsViewModel : CommonViewModel, INavigationAware
{
    private readonly INotificationDialog _notificationDialog;
    private readonly SageDialogService _dialogService;
    private readonly ISolviVanHelper _solviVanHelper;
    private readonly ILaunchUrlInBrowserHelper _launchUrlHelper;
    /// <summary>
    /// Set by UserIsLoggedIn and LoginHR. ConfigureSteps reads it to choose the login step's text
    /// and which steps can be started.
    /// </summary>
    internal bool _isLoggedIn;
    private bool _isBusy;
    /// <summary>
    /// Stays null or empty until a token is obtained. It is passed to the registration and portal
    /// API calls and folded into the authenticated UIParameters.
    /// </summary>
    private string _authenticationToken;
    /// <summary>
    /// The six step items are recreated on every ConfigureSteps call. Code that holds a reference
    /// to an earlier instance will not see later changes.
    /// </summary>
    internal PreRequisiteItem loginHR;
    internal PreRequisiteItem registerHR;
    internal PreRequisiteItem manageAccessRightsHR;
    internal PreRequisiteItem manageEmployeesHR;
    internal PreRequisiteItem uploadHistoricalHR;
    internal PreRequisiteItem visitPortalHR;
    private string _loadingMessage;
    private double _companyRegistrationProgress;
    private string _companyRegistrationProgressText;
    /// <summary>
    /// Backs ShowCompanyRegistrationProgress. RegisterHR sets it to true for the whole registration
    /// attempt and resets it in its finally block.
    /// </summary>
    public bool _showCompanyRegistrationProgress;
    private ObservableCollection<PreRequisiteItem> _dialogBindingList;

    public SettingsViewModel(
        INotificationDialog notificationDialog,
        ISolviVanHelper solviVanHelper,
        IExportDocumentsContext exportDocumentsContext,
        IPayrollApi api,
        SageDialogService dialogService,
        ILaunchUrlInBrowserHelper launchUrlHelper)
    {
        _notificationDialog = notificationDialog;
        _dialogService = dialogService;
        _solviVanHelper = solviVanHelper;
        _launchUrlHelper = launchUrlHelper;

        Api = api;

        // Goes through the property setter, so change notification is raised from the start.
        IsBusy = false;

        Initialize();
    }

    public ICommand CloseCommand { get; set; }

    private void Initialize()
    {
        // The command's CanExecute is CanClose, which ties closing to IsBusy.
        CloseCommand = new DelegateCommand(OnClose, CanClose);
    }

    public bool IsBusy
    {
        get => _isBusy;
        set => SetProperty(ref _isBusy, value);
    }

    public string LoadingMessage
    {
        get => _loadingMessage;
        set => SetProperty(ref _loadingMessage, value);
    }

    /// <summary>
    /// Holds a fraction between 0 and 1, not a percentage. ReportCompanyRegistrationProgress
    /// computes it as value divided by max.
    /// </summary>
    public double CompanyRegistrationProgress
    {
        get => _companyRegistrationProgress;
        set => SetProperty(ref _companyRegistrationProgress, value);
    }

    public string CompanyRegistrationProgressText
    {
        get => _companyRegistrationProgressText;
        set => SetProperty(ref _companyRegistrationProgressText, value);
    }

    public bool ShowCompanyRegistrationProgress
    {
        get => _showCompanyRegistrationProgress;
        set => SetProperty(ref _showCompanyRegistrationProgress, value);
    }

    internal IExportDocumentsUIParameters UIParameters { get; set; }
    internal IApiParameters ApiParameters { get; set; }
    internal NavigationContext NavigationContext { get; set; }

    public ObservableCollection<PreRequisiteItem> DialogBindingList
    {
        get => _dialogBindingList;
        set => SetProperty(ref _dialogBindingList, value);
    }

    internal IPayrollApi Api { get; }

    /// <summary>
    /// Prism calls this on each navigation to the view. IsBusy is cleared in the finally block even
    /// if token retrieval throws.
    /// </summary>
    public async void OnNavigatedTo(NavigationContext navigationContext)
    {
        IsBusy = true;

        NavigationContext = navigationContext;

        try
        {
            // Only the first navigation parameter's value is examined. If it is not an
            // IExportDocumentsUIParameters, UIParameters keeps its previous value, but the steps
            // are still configured.
            if (navigationContext?.Parameters.FirstOrDefault().Value is IExportDocumentsUIParameters parameters)
            {
                UIParameters = parameters;
                ApiParameters = parameters.ApiParameters;

                // The check runs with user interaction suppressed, so only an existing or silently
                // renewed token counts as logged in here.
                _authenticationToken = await UserIsLoggedIn(suppressUserInteraction: true);

                if(!string.IsNullOrEmpty(_authenticationToken))
                {
                    // The cast requires the incoming parameters to also implement
                    // IEmployeesHRUIParameters; otherwise an InvalidCastException is thrown. The
                    // other fields are copied as they are, with the new token added.
                    UIParameters = new ExportDocumentsAuthenticatedUIParameters(UIParameters.EmployeeReferences, ((IEmployeesHRUIParameters)UIParameters).PayrollUserId, UIParameters.TaxYearEnd, UIParameters.ProcessDate, UIParameters.PayrollVersion, _authenticationToken, UIParameters.ApiParameters);
                }
            }

            await SafeInvokeAsync(ConfigureSteps);
        }
        finally
        {
            await SafeInvokeAsync(() =>
            {
                IsBusy = false;
            });
        }
    }

    /// <summary>
    /// Returning true makes Prism reuse this instance for later navigations to the view, so
    /// OnNavigatedTo runs again on the same object.
    /// </summary>
    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
        return true;
    }

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
    }

    /// <summary>
    /// Returns the token, which may be empty. As a side effect it sets _isLoggedIn only when the
    /// helper reports Success. A borderless, zero-size window that is not activated and not shown
    /// in the taskbar is created before the token request and closed afterwards.
    /// </summary>
    internal async Task<string> UserIsLoggedIn(bool suppressUserInteraction = false)
    {
        var window = new Window
        {
            WindowStyle = WindowStyle.None,
            MaxHeight = 0,
            MaxWidth = 0,
            ShowActivated = false,
            ShowInTaskbar = false
        };

        var result = await _solviVanHelper.GenerateToken(suppressUserInteraction);

        await SafeInvokeAsync(() =>
        {
            window.Close();
        });

        _isLoggedIn = result.Status == SolviVanStatus.Success;

        return result.Token;
    }

    /// <summary>
    /// Because this method is async void, callers, including those that wrap it in SafeInvokeAsync,
    /// cannot wait for the list to be rebuilt. Control returns to them at the first await on the
    /// settings call.
    /// </summary>
    internal async void ConfigureSteps()
    {
        var companyRegistrationResult = await Api.GetController<IExportDocumentsController>().GetCompanyRegistrationSettingsAsync();

        loginHR = new PreRequisiteItem(DoItNowActionHR.Login, async () => await LoginHR(), null, null, _isLoggedIn ? "Log Out" : string.Empty);
        // The last argument labels the step's button. It reads "Check Status" only when the
        // settings call succeeded and the status is AccountCreated; otherwise it is empty.
        registerHR = new PreRequisiteItem(DoItNowActionHR.RegisterCompany, async () => await RegisterHR(), null, null, (companyRegistrationResult.Succeeded && companyRegistrationResult.Data.HRSetupStatus == HRSetupStatus.AccountCreated) ? "Check Status" : string.Empty);
        manageAccessRightsHR = new PreRequisiteItem(DoItNowActionHR.ManageAccessRights, ManageAccessRightsHR);
        manageEmployeesHR = new PreRequisiteItem(DoItNowActionHR.ManageYourEmployees, ManageEmployeesHR);
        uploadHistoricalHR = new PreRequisiteItem(DoItNowActionHR.UploadAnyHistoricalPayslips, UploadHistoricalHR);
        visitPortalHR = new PreRequisiteItem(DoItNowActionHR.VisitPayslipsPortal, async () => await VisitPortalHR(), null, null, "Go to portal");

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
            // The help link is built by appending the help resource path to the redirect prefix
            // resource.
            loginHR.HyperLink = ResourceHelper.GetString("RedirectUriPrefix") + ResourceHelper.GetString("Help.SetupHR.Register");
            loginHR.HyperLinkText = ResourceHelper.GetString("HR.Setup.LoginHelp");
            loginHR.ShowHyperlink = Visibility.Visible;
        }

        // If the settings call failed, no EnableDoItNow value is assigned, so every step keeps the
        // value PreRequisiteItem starts with.
        if (companyRegistrationResult.Succeeded)
        {
            // Example: with AccountCreated or ProductRegistered and a logged-in user, all five
            // non-login steps are enabled, and only ProductRegistered marks the register step
            // complete. With any other status, only the register step can be enabled (when logged
            // in) and the other four are disabled.
            switch (companyRegistrationResult.Data.HRSetupStatus)
            {
                case HRSetupStatus.AccountCreated:
                    registerHR.EnableDoItNow = _isLoggedIn;
                    manageAccessRightsHR.EnableDoItNow = _isLoggedIn;
                    manageEmployeesHR.EnableDoItNow = _isLoggedIn;
                    uploadHistoricalHR.EnableDoItNow = _isLoggedIn;
                    visitPortalHR.EnableDoItNow = _isLoggedIn;
                    registerHR.Line1 = ResourceHelper.GetString("HR.Setup.CheckStatusTitle");
                    registerHR.Line2 = ResourceHelper.GetString("HR.Setup.CheckStatusDescription");
                    break;

                case HRSetupStatus.ProductRegistered:
                    registerHR.EnableDoItNow = _isLoggedIn;
                    manageAccessRightsHR.EnableDoItNow = _isLoggedIn;
                    manageEmployeesHR.EnableDoItNow = _isLoggedIn;
                    uploadHistoricalHR.EnableDoItNow = _isLoggedIn;
                    visitPortalHR.EnableDoItNow = _isLoggedIn;
                    registerHR.Line1 = ResourceHelper.GetString("HR.Setup.RegisteredTitle");
                    registerHR.Line2 = ResourceHelper.GetString("HR.Setup.RegisteredDescription");
                    registerHR.ActionComplete = true;
                    break;
                default:
                    registerHR.EnableDoItNow = _isLoggedIn;
                    manageAccessRightsHR.EnableDoItNow = false;
                    manageEmployeesHR.EnableDoItNow = false;
                    uploadHistoricalHR.EnableDoItNow = false;
                    visitPortalHR.EnableDoItNow = false;
                    break;
            }
        }

        // The collection is replaced as a whole, not modified in place, so bindings receive a
        // single property change.
        await SafeInvokeAsync(() =>
        {
            DialogBindingList = new ObservableCollection<PreRequisiteItem>
            {
                loginHR, registerHR, manageAccessRightsHR, manageEmployeesHR, uploadHistoricalHR, visitPortalHR
            };
        });
    }

    /// <summary>
    /// Toggles the login state: when logged out it runs the interactive token flow; when logged in
    /// it clears the token and re-checks silently.
    /// </summary>
    internal async Task LoginHR()
    {
        if (!_isLoggedIn)
        {
            try
            {
                IsBusy = true;

                // No argument is passed here, unlike the silent check in OnNavigatedTo.
                var result = await _solviVanHelper.GenerateToken();

                // A non-empty token alone counts as a successful login, even if the status check
                // below also shows a notification. The two checks are independent.
                if (!string.IsNullOrEmpty(result.Token))
                {
                    _authenticationToken = result.Token;
                    _isLoggedIn = true;

                    if (!string.IsNullOrEmpty(_authenticationToken))
                    {
                        UIParameters = new ExportDocumentsAuthenticatedUIParameters(UIParameters.EmployeeReferences, ((IEmployeesHRUIParameters)UIParameters).PayrollUserId, UIParameters.TaxYearEnd, UIParameters.ProcessDate, UIParameters.PayrollVersion, _authenticationToken, UIParameters.ApiParameters);
                    }

                    await SafeInvokeAsync(() =>
                    {
                        ConfigureSteps();
                    });
                }

                // Any status other than Success shows the helper's message title and additional
                // info under the module name.
                if (result.Status != SolviVanStatus.Success)
                {
                    var title = ResourceHelper.GetString("EDModuleName");

                    _notificationDialog.ShowNotificationDialog(title, result.MessageTitle, result.AdditionalInfo);
                }
            }
            finally
            {
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                });
            }
        }
        else
        {
            try
            {
                IsBusy = true;
                await _solviVanHelper.ClearToken();
                // The silent re-check updates _isLoggedIn but discards the returned token, so
                // _authenticationToken and UIParameters keep their previous values.
                await UserIsLoggedIn(suppressUserInteraction: true);

                await SafeInvokeAsync(() =>
                {
                    ConfigureSteps();
                });
            }
            finally
            {
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                });
            }
        }
    }

    /// <summary>
    /// Runs registration only when GetCompanyRegistrationStatus does not already report
    /// ProductRegistered. In both branches the steps are rebuilt afterwards.
    /// </summary>
    internal async Task RegisterHR()
    {
        try
        {
            ShowCompanyRegistrationProgress = true;

            if (await GetCompanyRegistrationStatus())
            {
                _notificationDialog.ShowNotificationDialog(ResourceHelper.GetString("EDModuleName"), ResourceHelper.GetString("HRAlreadyRegistered"), "");
            }
            else
            {
                // Progress<T> posts each report to the synchronization context captured when it is
                // constructed, here the caller's context, and from there to
                // ReportCompanyRegistrationProgress.
                IProgress<(double max, double value, string message)> progress = new Progress<(double, double, string)>(ReportCompanyRegistrationProgress);

                // The report (1, 0, …) sets the bar to 0.
                progress.Report((1, 0, "Starting company registration..."));

                var userInfo = await _solviVanHelper.GetCurrentUserInfoAsync();

                // The values come from the navigation parameters and the signed-in user's info. A
                // missing source leaves the field null, and suppressEmails is always true.
                var companyRegistrationDetails = new CompanyRegistrationDTO
                {
                    accountNumber = ApiParameters?.AccountNumber,
                    payrollSerialNumber = ApiParameters?.SerialNumber,
                    suppressEmails = true,
                    Email = userInfo?.Email,
                    FirstName = userInfo?.FirstName,
                    LastName = userInfo?.LastName,
                    PayrollVersion = UIParameters?.PayrollVersion,
                };

                var result = await Api.GetController<IExportDocumentsController>().StartCompanyRegistrationAsync(companyRegistrationDetails, _authenticationToken, progress);

                if (!result.Succeeded)
                {
                    // Every message returned by the API is joined with line breaks into the
                    // dialog's subtext.
                    ShowErrorMessage(ResourceHelper.GetString("HR.RegistrationFailed.Message"), string.Join(Environment.NewLine, result.Messages));
                }
            }

            await SafeInvokeAsync(() =>
            {
                ConfigureSteps();
            });
        }
        finally
        {
            await SafeInvokeAsync(() =>
            {
                ShowCompanyRegistrationProgress = false;
            });
        }
    }

    /// <summary>
    /// Navigates only when the company is ProductRegistered. With any other status, or a failed
    /// settings call, the click does nothing.
    /// </summary>
    internal async void ManageAccessRightsHR()
    {
        var registrationStatus = await GetCompanyRegistrationStatus();

        if (registrationStatus)
        {
            var parameters = new NavigationParameters
            {
                { "UIParameters", UIParameters }
            };

            NavigationContext?.NavigationService.RequestNavigate("ManageAccessRightsView", parameters);
        }
    }

    internal async void ManageEmployeesHR()
    {
        var registrationStatus = await GetCompanyRegistrationStatus();

        if (registrationStatus)
        {
            // This view receives ParentView as a Type, while UploadHistoricalHR passes the name as
            // a string.
            var parameters = new NavigationParameters
            {
                { "UIParameters", UIParameters },
                { "ParentView", typeof(SettingsView) }
            };

            NavigationContext?.NavigationService.RequestNavigate("ManageEmployeesView", parameters);
        }
    }

    /// <summary>
    /// Unlike the two methods above, this one navigates without checking the registration status
    /// first.
    /// </summary>
    internal void UploadHistoricalHR()
    {
        var parameters = new NavigationParameters
        {
            { "UIParameters", UIParameters },
            { "ParentView", "SettingsView" }
        };

        NavigationContext?.NavigationService.RequestNavigate("UploadHistoricalPayslipsView", parameters);
    }

    internal async Task VisitPortalHR()
    {
        IsBusy = true;
        LoadingMessage = ResourceHelper.GetString("HR.Setup.VisitPortalLoadingMessage");

        try
        {
            var result = await Api.GetController<IExportDocumentsController>().GetHREmployerPortalURLAsync(_authenticationToken);

            // A successful call with an empty URL is treated the same as a failure.
            if (!result.Succeeded || string.IsNullOrEmpty(result.Data))
            {
                ShowErrorMessage(ResourceHelper.GetString("HR.UploadCurrentPayslips.Successful.PortalError.MainText"), string.Join(Environment.NewLine, result.Messages));
            }
            else
            {
                _launchUrlHelper.LaunchUrlInBrowser(Application.Current.MainWindow, _dialogService, result.Data);
            }
        }
        catch (Exception exception)
        {
            // Prefers the inner exception's message, falling back to the outer message when there
            // is no inner exception.
            ShowErrorMessage(ResourceHelper.GetString("HR.UploadCurrentPayslips.Successful.PortalError.MainText"), exception.InnerException?.Message ?? exception.Message);
        }
        finally
        {
            await SafeInvokeAsync(() =>
            {
                IsBusy = false;
            });
        }
    }

    /// <summary>
    /// Blocks closing while any operation has IsBusy set.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal bool CanClose(object obj)
    {
        var canClose = true;

        if (IsBusy)
        {
            canClose = false;
        }

        return canClose;
    }

    [ExcludeFromCodeCoverage]
    internal void OnClose(object obj)
    {
        // Closes only when the command parameter is a Window; any other parameter, including null,
        // is ignored.
        if (obj is Window window)
        {
            window.Close();
        }
    }

    /// <summary>
    /// Returns true only for a successful call whose status is ProductRegistered. AccountCreated, a
    /// failed call, or null Data (a lifted comparison that yields false) all return false.
    /// </summary>
    internal async Task<bool> GetCompanyRegistrationStatus()
    {
        var companyRegistrationResult = await Api.GetController<IExportDocumentsController>().GetCompanyRegistrationSettingsAsync();

        return (companyRegistrationResult.Succeeded &&
                companyRegistrationResult.Data?.HRSetupStatus == HRSetupStatus.ProductRegistered);
    }

    #region Private Methods

    private void ShowErrorMessage(string mainText, string subText)
    {
        // The dialog reads its content from the single "Parameters" entry. It is shown over the
        // main window with no result callback.
        var parameters = new DialogParameters
        {
            {
                "Parameters", new Params
                {
                    Type = DialogType.Error,
                    MainText = mainText,
                    SubText = subText,
                    Size = DialogSize.Normal,
                    Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                    ConfirmButtonText = "OK"
                }
            }
        };

        _dialogService.ShowDialog("DialogView", parameters, null, Application.Current.MainWindow);
    }

    /// <summary>
    /// Ignores a report when max is zero or negative, which avoids dividing by zero, or when value
    /// falls outside 0 to max. Example: (4, 1, "Uploading") sets the progress to 0.25 and the text
    /// to "Uploading".
    /// </summary>
    private async void ReportCompanyRegistrationProgress((double max, double value, string message) progress)
    {
        if (progress.max <= 0)
        {
            return;
        }

        if (progress.value < 0 || progress.value > progress.max)
        {
            return;
        }

        await SafeInvokeAsync(() =>
        {
            CompanyRegistrationProgress = progress.value / progress.max;
            CompanyRegistrationProgressText = progress.message;
        });
    }

    #endregion
}
