/*
 * A Prism view model drives the HR landing screen. OnNavigatedTo stores the context and picks up
 * the first navigation parameter, then starts LoadAsync and keeps its task in NavigationTask.
 * LoadAsync raises IsBusy and calls the service fetch until one succeeds. It then reads the cached
 * counts and sets the four count properties through SafeInvokeAsync. Each count setter
 * re-evaluates its import command, and Navigate hands UIParameters on to the chosen import view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The HR landing screen. On its first navigation it fetches the employee updates and absences
    /// that the HR service holds for the company into the import cache (with the signed-in user's
    /// token); on every navigation it shows how many starters, leavers, employee updates and
    /// absences the cache holds, and it opens the import screens for them.
    /// </summary>
    public class LandingViewModel : CommonViewModel, INavigationAware
    {
        private readonly IPayrollApi _api;
        private readonly SageDialogService _dialogService;
        private bool _isBusy;
        private int _startersCount;
        private int _leaversCount;
        private int _updatedEmployeesCount;
        private int _absencesCount;

        public LandingViewModel(IPayrollApi api, SageDialogService dialogService)
        {
            _api = api;
            _dialogService = dialogService;
            // Each command can run only while its count is above zero. Starters and leavers open
            // the same import view and differ only in the "mode" parameter that Navigate adds.
            ImportStartersCommand = new DelegateCommand(() => Navigate(ViewKeys.View_Landing_ImportView, "starters"), () => StartersCount > 0);
            ImportLeaversCommand = new DelegateCommand(() => Navigate(ViewKeys.View_Landing_ImportView, "leavers"), () => LeaversCount > 0);
            ImportEmployeeUpdatesCommand = new DelegateCommand(() => Navigate(ViewKeys.View_Landing_UpdateView), () => UpdatedEmployeesCount > 0);
            ImportAbsenceCommand = new DelegateCommand(() => Navigate(ViewKeys.View_Landing_ImportAbsenceView), () => AbsencesCount > 0);
            CloseCommand = new DelegateCommand<object>(o => CloseWindow(o as Window));
        }

        public DelegateCommand ImportStartersCommand { get; }

        public DelegateCommand ImportLeaversCommand { get; }

        public DelegateCommand ImportEmployeeUpdatesCommand { get; }

        public DelegateCommand ImportAbsenceCommand { get; }

        public DelegateCommand<object> CloseCommand { get; }

        public bool IsBusy
        {
            get => _isBusy;
            private set => SetProperty(ref _isBusy, value);
        }

        public int StartersCount
        {
            get => _startersCount;
            // Prism's SetProperty runs the callback only when the value actually changes, so the
            // import button refreshes its enabled state just when the count moves.
            private set => SetProperty(ref _startersCount, value, ImportStartersCommand.RaiseCanExecuteChanged);
        }

        public int LeaversCount
        {
            get => _leaversCount;
            private set => SetProperty(ref _leaversCount, value, ImportLeaversCommand.RaiseCanExecuteChanged);
        }

        public int UpdatedEmployeesCount
        {
            get => _updatedEmployeesCount;
            private set => SetProperty(ref _updatedEmployeesCount, value, ImportEmployeeUpdatesCommand.RaiseCanExecuteChanged);
        }

        public int AbsencesCount
        {
            get => _absencesCount;
            private set => SetProperty(ref _absencesCount, value, ImportAbsenceCommand.RaiseCanExecuteChanged);
        }

        /// <summary>Set once a fetch from the HR service has succeeded; later navigations only count.</summary>
        public bool DataRetrievedFromService { get; private set; }

        internal ILandingAuthenticatedUIParameters UIParameters { get; set; }

        internal NavigationContext NavigationContext { get; set; }

        /// <summary>The load started by the last navigation to the screen.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            // Only the first parameter is inspected. If it is not
            // ILandingAuthenticatedUIParameters, UIParameters keeps the value from an earlier
            // navigation.
            if (navigationContext.Parameters.FirstOrDefault().Value is ILandingAuthenticatedUIParameters parameters)
            {
                UIParameters = parameters;
            }

            // The load is not awaited here. An exception thrown inside LoadAsync surfaces only to
            // whoever awaits NavigationTask.
            NavigationTask = LoadAsync();
        }

        private async Task LoadAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                var employees = _api.GetController<IEmployeesController>();
                if (!DataRetrievedFromService)
                {
                    // The fetch runs on a thread-pool thread. On failure DataRetrievedFromService
                    // stays false, so the next navigation tries the fetch again. The error dialog
                    // does not stop the method, so counting still runs.
                    var fetched = await Task.Run(() => employees.GetEmployeeUpdatesFromServiceAsync(UIParameters.AuthenticationToken));
                    DataRetrievedFromService = fetched.Succeeded;
                    if (!fetched.Succeeded)
                    {
                        await SafeInvokeAsync(() => ShowErrorDialog(fetched.Messages));
                    }
                }

                // Counts are read on every navigation, even after a failed fetch, so whatever the
                // cache already holds is still shown. When Data is null, each count falls back to
                // 0, which disables all four import commands.
                var counts = await Task.Run(() => employees.GetEmployeeUpdatesCountAsync());
                await SafeInvokeAsync(() =>
                {
                    StartersCount = counts.Data?.StartersCount ?? 0;
                    LeaversCount = counts.Data?.LeaversCount ?? 0;
                    UpdatedEmployeesCount = counts.Data?.UpdatedEmployeesCount ?? 0;
                    AbsencesCount = counts.Data?.AbsenceNotificationsCount ?? 0;
                });
            }
            finally
            {
                // Because this sits in finally, IsBusy is cleared even when a service call throws.
                // The exception still propagates into NavigationTask.
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }

        private void Navigate(string view, string mode = null)
        {
            // UIParameters travels under the key "params". The request is skipped without notice
            // while NavigationContext is still null, that is, before the first navigation.
            var parameters = new NavigationParameters
            {
                { "params", UIParameters }
            };
            if (mode != null)
            {
                parameters.Add("mode", mode);
            }

            NavigationContext?.NavigationService.RequestNavigate(view, parameters);
        }

        private void ShowErrorDialog(IEnumerable<string> messages)
        {
            // A null message list becomes an empty sub-text. With several messages, each appears
            // on its own line, for example two messages give two lines.
            var parameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.Error,
                        MainText = "The employee updates could not be retrieved from the HR service.",
                        SubText = string.Join(Environment.NewLine, messages ?? Enumerable.Empty<string>()),
                        Size = DialogSize.Small,
                        Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                        ConfirmButtonText = "OK"
                    }
                }
            };

            // The dialog is owned by the main window when one exists, and by no window otherwise.
            _dialogService.ShowDialog("DialogView", parameters, null, Application.Current?.MainWindow);
        }
    }
}
