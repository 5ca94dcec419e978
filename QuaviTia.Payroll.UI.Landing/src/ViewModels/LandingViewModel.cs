/*
 * Prism view model for the landing screen, which shows how many starters, leavers, employee
 * updates and absences are waiting to be imported. On each navigation it takes the authenticated
 * parameters from the navigation context and asks the license controller for the customer type. It
 * then runs RetrieveData off the UI thread: this clears the import cache unless it is preserved,
 * then fetches and caches starters and leavers, plus employee updates and absences for customers
 * that are not HR. RefreshCount then reads the cached counts, and these drive the button states
 * and footer texts. UIParameters must be set before Api is first read, because the lazy client is
 * built from it. Close drops the client so the next user gets a fresh one.
 */
using Prism.Commands;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.Absence.Application.Types;
using QuaviTia.Payroll.Absence.Presentation;
using QuaviTia.Payroll.Shared.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace QuaviTia.Payroll.UI.Landing.ViewModels
{
    public class LandingViewModel : CommonViewModel, INavigationAware
    {
        /// <summary>
        /// Guards both the lazy creation and the replacement of _api, so a getter and a setter
        /// cannot interleave.
        /// </summary>
        private readonly object _apiLock = new object();
        private readonly SageDialogService _dialogService;
        private IPayrollApi _api;
        private string _title;
        /// <summary>
        /// -1 means the count is not loaded yet. The footer text properties show their loading text
        /// until a real count is assigned.
        /// </summary>
        private int _startersCount = -1;
        private int _leaversCount = -1;
        private int _updatedEmployeesCount = -1;
        /// <summary>
        /// Written only by the ImportAbsenceCount setter, so absence enablement follows the
        /// customer type rather than the count.
        /// </summary>
        private bool _isImportAbsenceButtonEnabled;
        private int _importAbsenceCount = -1;
        private bool _isBusy;
        /// <summary>
        /// Starts as HR, so the employee-update and absence buttons stay hidden until the real
        /// customer type arrives.
        /// </summary>
        private CustomerType _customerType = CustomerType.HR;

        /// <summary>
        /// OnNavigatedTo must return void, so the async work it starts is exposed here to be
        /// awaited. It starts completed, so awaiting it before any navigation returns at once.
        /// </summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        public LandingViewModel(SageDialogService dialogService)
        {
            _dialogService = dialogService;
            _title = ResourceHelper.GetString("Landing.Generic.Title");
            ImportStartersCommand = new DelegateCommand(OnImportStarters);
            ImportLeaversCommand = new DelegateCommand(OnImportLeavers);
            ImportEmployeeUpdatesCommand = new DelegateCommand(OnImportEmployeeUpdates);
            ImportAbsenceCommand = new DelegateCommand(OnImportAbsence);
            CloseCommand = new DelegateCommand<object>(OnClose);
        }

        public ICommand ImportStartersCommand { get; set; }

        public ICommand ImportLeaversCommand { get; set; }

        public ICommand ImportEmployeeUpdatesCommand { get; set; }

        public ICommand ImportAbsenceCommand { get; set; }

        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// Once true, RetrieveData skips the service fetches and only refreshes counts. It is set
        /// true only when all four fetches succeed, so any failure makes the next navigation try
        /// again.
        /// </summary>
        public bool DataRetrievedFromService { get; set; }

        /// <summary>
        /// The -1 loading sentinel also counts as disabled, because only positive counts enable the
        /// button.
        /// </summary>
        public bool IsStartersButtonEnabled => StartersCount > 0;

        public bool IsLeaversButtonEnabled => LeaversCount > 0;

        public bool IsEmployeeUpdatesButtonEnabled => UpdatedEmployeesCount > 0;

        public bool IsImportAbsenceButtonEnabled
        {
            get => _isImportAbsenceButtonEnabled;
            set => SetProperty(ref _isImportAbsenceButtonEnabled, value);
        }

        /// <summary>
        /// Visible for every customer type except HR, including NotSet when the type lookup
        /// returned nothing.
        /// </summary>
        public bool IsEmployeeUpdatesButtonVisible => !(CustomerType == CustomerType.HR);

        public bool IsImportAbsenceButtonVisible => !(CustomerType == CustomerType.HR);

        public int StartersCount
        {
            get => _startersCount;
            set
            {
                // SetProperty returns true only when the value actually changes, so the dependent
                // footer and enablement notifications fire only then.
                if (SetProperty(ref _startersCount, value))
                {
                    RaisePropertyChanged(nameof(StartersFooterText));
                    RaisePropertyChanged(nameof(IsStartersButtonEnabled));
                }
            }
        }

        public int LeaversCount
        {
            get => _leaversCount;
            set
            {
                if (SetProperty(ref _leaversCount, value))
                {
                    RaisePropertyChanged(nameof(LeaversFooterText));
                    RaisePropertyChanged(nameof(IsLeaversButtonEnabled));
                }
            }
        }

        public int UpdatedEmployeesCount
        {
            get => _updatedEmployeesCount;
            set
            {
                if (SetProperty(ref _updatedEmployeesCount, value))
                {
                    RaisePropertyChanged(nameof(EmployeeUpdatesFooterText));
                    RaisePropertyChanged(nameof(IsEmployeeUpdatesButtonEnabled));
                }
            }
        }

        public int ImportAbsenceCount
        {
            get => _importAbsenceCount;
            set
            {
                if (SetProperty(ref _importAbsenceCount, value))
                {
                    // This is enabled for any non-HR customer whenever the count changes, even to
                    // 0, unlike the other buttons, which need a positive count.
                    IsImportAbsenceButtonEnabled = !(CustomerType == CustomerType.HR);

                    RaisePropertyChanged(nameof(ImportAbsenceFooterText));
                    RaisePropertyChanged(nameof(IsImportAbsenceButtonEnabled));
                }
            }
        }

        public CustomerType CustomerType
        {
            get => _customerType;
            set
            {
                // Visibility is computed from CustomerType, so bindings must be told to re-read it
                // when the type changes.
                if (SetProperty(ref _customerType, value))
                {
                    RaisePropertyChanged(nameof(IsEmployeeUpdatesButtonVisible));
                    RaisePropertyChanged(nameof(IsImportAbsenceButtonVisible));
                }
            }
        }

        /// <summary>
        /// Three cases: -1 gives the loading text, 0 gives the generic footer, and 3 gives "(3) "
        /// followed by the starters footer resource.
        /// </summary>
        public string StartersFooterText => StartersCount != -1
            ? (!IsStartersButtonEnabled
                ? ResourceHelper.GetString("Landing.Generic.FooterText")
                : $"({StartersCount}) {ResourceHelper.GetString("Landing.Starters.FooterText")}")
            : ResourceHelper.GetString("Landing.Starters.LoadingText");

        public string LeaversFooterText => LeaversCount != -1
            ? (!IsLeaversButtonEnabled
                ? ResourceHelper.GetString("Landing.Generic.FooterText")
                : $"({LeaversCount}) {ResourceHelper.GetString("Landing.Leavers.FooterText")}")
            : ResourceHelper.GetString("Landing.Leavers.LoadingText");

        public string EmployeeUpdatesFooterText => UpdatedEmployeesCount != -1
                ? (!IsEmployeeUpdatesButtonEnabled
                    ? ResourceHelper.GetString("Landing.Generic.FooterText")
                    : $"({UpdatedEmployeesCount}) {ResourceHelper.GetString("Landing.EmployeeUpdates.FooterText")}")
                : ResourceHelper.GetString("Landing.EmployeeUpdates.LoadingText");

        /// <summary>
        /// This checks ImportAbsenceCount &gt; 0 directly, because absence enablement depends on
        /// the customer type rather than the count. So 0 still gives the generic footer text.
        /// </summary>
        public string ImportAbsenceFooterText => ImportAbsenceCount != -1
            ? (ImportAbsenceCount > 0
                ? $"({ImportAbsenceCount}) {ResourceHelper.GetString("Landing.ImportAbsence.FooterText")}"
                : ResourceHelper.GetString("Landing.Generic.FooterText"))
            : ResourceHelper.GetString("Landing.ImportAbsence.LoadingText");

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// Filled from navigation parameters. It must be non-null before Api, RetrieveData or
        /// ClearImportCache run, since all of them dereference it.
        /// </summary>
        internal ILandingAuthenticatedUIParameters UIParameters { get; set; }

        internal NavigationContext NavigationContext { get; set; }

        /// <summary>
        /// Builds the payroll client lazily, using double-checked locking so that concurrent
        /// callers create only one instance.
        /// </summary>
        internal IPayrollApi Api
        {
            get
            {
                // Fast path without taking the lock once the client exists.
                if (_api != null)
                {
                    return _api;
                }
                lock (_apiLock)
                {
                    //another check for null because creating the IPayrollApi
                    //instance actually takes a while
                    if (_api != null)
                    {
                        return _api;
                    }

                    try
                    {
                        // Configured from the result of UIParameters.ApiParameters.Copy(), so the
                        // parameters must already hold the navigation's values.
                        _api = PayrollApiBuilder.CreateBuilder().Configure(UIParameters.ApiParameters.Copy()).Build();
                    }
                    catch (SecurityException)
                    {
                    }
                }

                // If Build threw SecurityException, _api stays null and null is returned. A caller
                // that then calls GetController throws, and in OnNavigatedToInternal that throw
                // ends in the error dialog.
                return _api;
            }
            set
            {
                // Disposes the previous client before replacing it. Assigning null makes the next
                // get build a new client from the current UIParameters.
                lock (_apiLock)
                {
                    _api?.Dispose();
                    _api = value;
                }
            }
        }

        /// <summary>
        /// Always true, so Prism reuses this one instance for every navigation to the landing view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // return true if this instance is able to process the request
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Exceptions are handled inside OnNavigatedToInternal, so the stored task does not
            // fault through that catch path.
            NavigationTask = OnNavigatedToInternal(navigationContext);
        }

        private async Task OnNavigatedToInternal(NavigationContext navigationContext)
        {
            // The title is cleared first so that setting the same text again still raises a change
            // notification, since SetProperty ignores equal values.
            Title = string.Empty;
            Title = ResourceHelper.GetString("Landing.Generic.Title");

            NavigationContext = navigationContext;

            // Only the value of the first navigation parameter is inspected. If it is not the
            // authenticated parameter type, UIParameters keeps whatever it held before, which may
            // be null.
            if (navigationContext.Parameters.FirstOrDefault().Value is ILandingAuthenticatedUIParameters parameters)
            {
                UIParameters = parameters;
            }

            try
            {
                // The customer type is loaded before RetrieveData because RetrieveData uses it to
                // decide whether to fetch employee updates and absences.
                IResult<CustomerType> customerTypeResult = await Api.GetController<ILicenseController>().GetCustomerTypeAsync();
                // A null result falls back to NotSet, which counts as non-HR and so shows the
                // extra buttons.
                await SafeInvokeAsync(() => CustomerType = customerTypeResult?.Data ?? CustomerType.NotSet);

                // Runs on a worker thread to keep the UI responsive. UI-bound writes inside go
                // through SafeInvokeAsync.
                await Task.Run(RetrieveData);
            }
            catch (Exception)
            {
                // On any failure, _isBusy is reset so Close is not blocked. Zeroing the counts
                // replaces the loading texts with the generic footer and disables the count-driven
                // buttons.
                _isBusy = false;
                StartersCount = 0;
                LeaversCount = 0;
                UpdatedEmployeesCount = 0;
                ImportAbsenceCount = 0;

                var dialogService = _dialogService;
                var prismDialogParams = new DialogParameters
                {
                    {
                        "Parameters", new Params
                                        {
                                            ButtonType = Common.Enums.DialogButtonType.ConfirmOnly,
                                            MainText = ResourceHelper.GetString("Landing.Generic.ErrorMain"),
                                            SubText = ResourceHelper.GetString("Landing.Generic.ErrorText"),
                                            Size = Common.Enums.DialogSize.Small,
                                            Title = ResourceHelper.GetString("Landing.Generic.ErrorTitle"),
                                            Type = Common.Enums.DialogType.Unknown,
                                            ConfirmButtonText = "OK",
                                        }
                    }
                };

                // Shown modally over the main window. The dialog result callback does nothing.
                dialogService.ShowDialog("DialogView", prismDialogParams, r => { }, Application.Current.MainWindow);
            }
        }

        public async Task RetrieveData()
        {
            // The service is contacted only until one run fully succeeds. Later navigations skip
            // straight to the optional absence refresh and the count refresh.
            if (!DataRetrievedFromService)
            {
                // _isBusy makes OnClose ignore close requests while the fetch and cache clearing
                // are in progress.
                await SafeInvokeAsync(() => _isBusy = true);
                // Old cached import data is cleared before fetching. The returned result is
                // ignored, so a failed clear does not stop the fetch.
                await ClearImportCache();

                IResult startersResult = await Api.GetController<IStarterController>()
                                           .GetAndCacheStartersFromServiceAsync(UIParameters.AuthenticationToken);

                bool startersSucceeded = startersResult?.Succeeded ?? false;
                // The company watermark is recorded only after starters were fetched successfully.
                if (startersSucceeded)
                {
                    await Api.GetController<ICompanyImportWaterMarkController>().AddAsync();
                }

                // These default to success with no messages, so HR customers, who skip these
                // fetches, never fail on them or pass null into ShowErrorDialog.
                bool employeeUpdateSucceeded = true;
                IResult updateEmployeesResult = new Result { Succeeded = true, Messages = new List<string>() };
                bool employeeAbsenceSucceeded = true;
                IResult employeeAbsenceResult = new Result { Succeeded = true, Messages = new List<string>() };
                if (CustomerType != CustomerType.HR)
                {
                    updateEmployeesResult = await Api.GetController<IUpdateEmployeesController>()
                                                    .GetAndCacheUpdatedEmployeesFromServiceAsync(UIParameters.AuthenticationToken);

                    employeeUpdateSucceeded = updateEmployeesResult?.Succeeded ?? false;
                    // Absences are requested for every status in one call.
                    employeeAbsenceResult = await Api.GetController<IImportAbsenceController>()
                                                    .GetAndCacheEmployeeAbsencesFromServiceAsync(
                                                        UIParameters.AuthenticationToken, 
                                                        new List<EmployeeAbsenceStatus>{  EmployeeAbsenceStatus.All});
                    employeeAbsenceSucceeded = employeeAbsenceResult?.Succeeded ?? false;
                }
                // Leavers are fetched whatever the starters outcome, so the error dialog can
                // report both failures together.
                IResult leaversResult = await Api.GetController<ILeaverController>()
                                           .GetAndCacheLeaversFromServiceAsync(UIParameters.AuthenticationToken);

                bool leaversSucceeded = leaversResult?.Succeeded ?? false;
                // A null result counts as failure here, but ShowErrorDialog shows nothing when any
                // of its results is null.
                if (!startersSucceeded || !leaversSucceeded || !employeeUpdateSucceeded || !employeeAbsenceSucceeded)
                {
                    ShowErrorDialog(startersResult, leaversResult, updateEmployeesResult, employeeAbsenceResult);
                }

                // The flag is true only when every fetch succeeded. It is written through
                // SafeInvokeAsync like the other UI-bound state.
                await SafeInvokeAsync(() => DataRetrievedFromService = (startersSucceeded && leaversSucceeded && employeeUpdateSucceeded && employeeAbsenceSucceeded));
            }

            // A caller can force absences to be fetched again through this navigation flag, even
            // after the service data was already retrieved. The result of that refetch is not
            // checked.
            if (NavigationContext.Parameters.TryGetValue("HasAbsencesOverriddenTheCache", out bool shouldUpdateAbsencesCache) && shouldUpdateAbsencesCache)
            {
                await Api.GetController<IImportAbsenceController>()
                    .GetAndCacheEmployeeAbsencesFromServiceAsync(
                        UIParameters.AuthenticationToken, 
                        new List<EmployeeAbsenceStatus>{  EmployeeAbsenceStatus.All});
            }

            // Counts are refreshed on every call, including when the service fetch was skipped.
            await RefreshCount();

            await SafeInvokeAsync(() => _isBusy = false);
        }

        /// <summary>
        /// Reads all four counts from the cached data on a worker thread, then assigns them
        /// together through SafeInvokeAsync. The absence and update controllers are queried even
        /// for HR customers.
        /// </summary>
        public async Task RefreshCount()
        {
            int startersCount = 0;
            int leaversCount = 0;
            int updatedEmployeesCount = 0;
            int importAbsenceCount = 0;

            await Task.Run(() =>
            {
                // The lambda writes to the outer locals. Awaiting the Task.Run guarantees they are
                // set before the assignment below reads them.
                startersCount = Api.GetController<IStarterController>().Count().Data;
                leaversCount = Api.GetController<ILeaverController>().Count().Data;
                updatedEmployeesCount = Api.GetController<IUpdateEmployeesController>().Count().Data;
                importAbsenceCount = Api.GetController<IImportAbsenceController>().Count().Data;
            });

            await SafeInvokeAsync(() =>
            {
                // Replacing the -1 sentinels through the setters also refreshes the footer texts
                // and button states.
                StartersCount = startersCount;
                LeaversCount = leaversCount;
                UpdatedEmployeesCount = updatedEmployeesCount;
                ImportAbsenceCount = importAbsenceCount;
            });
        }

        private void OnImportStarters()
        {
            // The import view is shared by starters and leavers. The "mode" entry selects which
            // list it shows, and "params" passes the same UIParameters on.
            var parameters = new NavigationParameters
            {
                { "params", UIParameters },
                { "mode", "starters"}
            };

            // The null-conditional skips navigation if no navigation has happened yet.
            NavigationContext?.NavigationService.RequestNavigate(ViewKeys.View_Landing_ImportView, parameters);
        }

        private void OnImportLeavers()
        {
            var parameters = new NavigationParameters
            {
                { "params", UIParameters },
                { "mode", "leavers"}
            };
            NavigationContext?.NavigationService.RequestNavigate(ViewKeys.View_Landing_ImportView, parameters);
        }

        private void OnImportEmployeeUpdates()
        {
            // Unlike the import view, the update view needs no mode, only the parameters.
            var parameters = new NavigationParameters
            {
                { "params", UIParameters }
            };
            NavigationContext?.NavigationService.RequestNavigate(ViewKeys.View_Landing_UpdateView, parameters);
        }

        private void OnImportAbsence()
        {
            var parameters = new NavigationParameters
            {
                { "params", UIParameters }
            };
            // The absence import view gets the same parameters under "params".
            NavigationContext?.NavigationService.RequestNavigate(ViewKeys.View_Landing_ImportAbsenceView, parameters);
        }

        private void OnClose(object obj)
        {
            // Close is ignored while RetrieveData is still busy, so the cache and client are not
            // torn down under a running fetch.
            if (_isBusy)
            {
                return;
            }

            // The window closes first. The cache clear and client reset that follow run in the
            // background. ContinueWith runs whether the clear succeeded or threw, so the client is
            // always disposed and nulled afterwards.
            if (obj is Window window)
            {
                window.Close();
            }
            //Need to reset in case another user is logging in to the application
            ClearImportCache().ContinueWith(t => { Api = null; });
        }
        /// <summary>
        /// Reports success without touching anything when PreserveCache is true. Otherwise it
        /// deletes the import cache and converts any exception into a failed result. Messages are
        /// attached only if there are any.
        /// </summary>
        private async Task<IResult> ClearImportCache()
        {
            Result<bool> result = new Result<bool> { Succeeded = true, Data = true };
            var messages = new List<string>();
            //No need to clear the cache because we need it for the next screen
            if (UIParameters.PreserveCache == true)
            {
                return result;
            }
            try
            {
                IResult fileResult = await Api.GetController<IFileController>().DeleteImportCache();
                // The &= keeps the result false once any step has failed.
                result.Succeeded &= fileResult.Succeeded;
                messages.AddRange(fileResult.Messages);
            }
            catch (Exception ex)
            {
                result.Succeeded = false;
                // The inner exception's message is preferred, since wrapper exceptions tend to
                // carry less specific text.
                messages.Add($"Failed to clear import cache: {ex.InnerException?.Message ?? ex.Message}");
            }

            if (messages.Any())
            {
                result.Messages = messages;
            }

            return result;
        }

        private void ShowErrorDialog(
            IResult startersResult, 
            IResult leaversResult, 
            IResult updateEmployeesResult,
            IResult employeeAbsenceResult)
        {
            // If any result is null, no dialog is shown, even though the caller treated that null
            // as a failure.
            if (startersResult != null && leaversResult != null && updateEmployeesResult != null && employeeAbsenceResult != null)
            {
                if (!startersResult.Succeeded || !leaversResult.Succeeded || !updateEmployeesResult.Succeeded || !employeeAbsenceResult.Succeeded)
                {
                    // Each failing source adds a heading and its messages. A blank line separates
                    // one source's block from the next.
                    string title = "Error retrieving data";
                    var errors = new StringBuilder();

                    if (!startersResult.Succeeded)
                    {
                        errors.AppendLine("Starters:");
                        errors.AppendLine(string.Join(Environment.NewLine, startersResult.Messages));
                    }

                    if (!leaversResult.Succeeded)
                    {
                        if (errors.Length > 0)
                        {
                            errors.AppendLine();
                        }

                        errors.AppendLine("Leavers:");
                        errors.AppendLine(string.Join(Environment.NewLine, leaversResult.Messages));
                    }

                    if (!updateEmployeesResult.Succeeded)
                    {
                        if (errors.Length > 0)
                        {
                            errors.AppendLine();
                        }

                        errors.AppendLine("Employee Updates:");
                        errors.AppendLine(string.Join(Environment.NewLine, updateEmployeesResult.Messages));
                    }

                    if (!employeeAbsenceResult.Succeeded)
                    {
                        if (errors.Length > 0)
                        {
                            errors.AppendLine();
                        }

                        errors.AppendLine("Employee Absences:");
                        errors.AppendLine(string.Join(Environment.NewLine, employeeAbsenceResult.Messages));
                    }

                    if (errors.Length == 0)
                    {
                        errors.AppendLine("An unknown error occurred.");
                    }

                    // Counts messages only from failing results, to decide on the plural wording.
                    // For example, starters failing with 2 messages and leavers with 1 gives 3, so
                    // the text reads "errors". A total of 0 or 1 keeps the singular.
                    int errorNumber = (startersResult.Succeeded ? 0 : startersResult.Messages.Count()) +
                                      (leaversResult.Succeeded ? 0 : leaversResult.Messages.Count()) +
                                      (updateEmployeesResult.Succeeded ? 0 : updateEmployeesResult.Messages.Count()) +
                                      (employeeAbsenceResult.Succeeded ? 0 : employeeAbsenceResult.Messages.Count());

                    var prismDialogParams = new DialogParameters
                    {
                        {
                            "Parameters", new Params
                            {
                                ButtonType = Common.Enums.DialogButtonType.ConfirmOnly,
                                MainText = "The following error" + (errorNumber > 1 ? "s" : string.Empty) + " occurred",
                                SubText = errors.ToString(),
                                Size = Common.Enums.DialogSize.Small,
                                Title = title,
                                Type = Common.Enums.DialogType.Unknown,
                                ConfirmButtonText = "OK",
                            }
                        }
                    };

                    // Called from RetrieveData on a worker thread, so the dialog is shown through
                    // the UI dispatcher.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _dialogService.ShowDialog("DialogView", prismDialogParams, r => { }, Application.Current.MainWindow);
                    });
                }
            }
        }
    }
}
