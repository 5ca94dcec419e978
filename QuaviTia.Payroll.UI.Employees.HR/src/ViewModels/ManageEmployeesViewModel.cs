/*
 * Shows the employees who can receive online documents and saves the changes made to them.
 * OnNavigatedTo stores the incoming parameters and starts LoadAsync, which wraps each returned
 * DTO, flags addresses shared among registered employees, and builds the bound collection view.
 * Edits raised by each wrapper re-run the duplicate check and re-evaluate SaveCommand, and IsBusy
 * changes do the same. SaveAsync sends only the changed employees, and on success returns through
 * GoBack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The employees who receive online documents: each employee's email address and whether they
    /// are registered, with the addresses that registered employees share flagged. Save stores the
    /// changed employees and goes back to the screen that opened this one ("ParentView"), as Back
    /// does without saving.
    /// </summary>
    public class ManageEmployeesViewModel : CommonViewModel, INavigationAware
    {
        private readonly IPayrollApi _api;
        private readonly SageDialogService _dialogService;
        /// <summary>
        /// Starts as an empty list so CanSave can run before any load; Any over an empty list gives
        /// false, so Save starts disabled.
        /// </summary>
        private List<ManageEmployeesWrapper> _employees = new List<ManageEmployeesWrapper>();
        private bool _isBusy;

        public ManageEmployeesViewModel(IPayrollApi api, SageDialogService dialogService)
        {
            _api = api;
            _dialogService = dialogService;
            // CanSave is only re-queried when RaiseCanExecuteChanged is called, which happens in
            // the IsBusy setter, in OnEmployeeChanged and at the end of a load.
            SaveCommand = new DelegateCommand(async () => await SaveAsync(), CanSave);
            BackCommand = new DelegateCommand<object>(o => GoBack(o as Window));
        }

        public DelegateCommand SaveCommand { get; }

        public DelegateCommand<object> BackCommand { get; }

        public bool IsBusy
        {
            get => _isBusy;
            // Passing RaiseCanExecuteChanged as the change callback disables Save while a load or
            // save is running.
            private set => SetProperty(ref _isBusy, value, SaveCommand.RaiseCanExecuteChanged);
        }

        internal IExportDocumentsUIParameters UIParameters { get; set; }

        internal Type ParentView { get; set; }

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
            // A parameter that is absent leaves the value from an earlier navigation in place.
            if (navigationContext.Parameters.TryGetValue("UIParameters", out IExportDocumentsUIParameters parameters))
            {
                UIParameters = parameters;
            }
            if (navigationContext.Parameters.TryGetValue("ParentView", out Type parentView))
            {
                ParentView = parentView;
            }

            // OnNavigatedTo returns before the load finishes, so the load is kept here for code
            // that needs to await it.
            NavigationTask = LoadAsync();
        }

        private async Task LoadAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                var result = await _api.GetController<IExportDocumentsController>().GetEmployeesToManageForOnlineDocumentsAsync();
                // A failed, null or empty result gives an empty list with no message, which leaves
                // Save disabled.
                var employees = result != null && result.Succeeded && result.Data != null
                    ? result.Data.Select(dto => new ManageEmployeesWrapper(dto)).ToList()
                    : new List<ManageEmployeesWrapper>();

                await SafeInvokeAsync(() =>
                {
                    _employees = employees;
                    // Handlers are attached only after the first flagging, so property changes
                    // raised during it don't reach OnEmployeeChanged.
                    FlagDuplicateEmailAddresses();
                    foreach (var employee in _employees)
                    {
                        employee.Reset();
                        employee.PropertyChanged += OnEmployeeChanged;
                    }
                    // Qcv is replaced with a new view over the new list rather than updated.
                    Qcv = new QueryableCollectionView(_employees);
                    // CanSave reads _employees, so it must be re-queried once the list has been
                    // swapped.
                    SaveCommand.RaiseCanExecuteChanged();
                });
            }
            finally
            {
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }

        /// <summary>Only registered employees' addresses can clash.</summary>
        private void FlagDuplicateEmailAddresses()
        {
            var registeredAddresses = EmailHelper.BuildEmailList(_employees.Where(e => e.RegisteredForOnlineDocuments));
            // The address list comes from registered employees only, while the whole list is
            // passed for flagging. For example, with A and B registered at one address and C
            // unregistered at the same address, only A's and B's entries go into the list that
            // duplicates are found in.
            EmailHelper.FindDuplicateEmailAddresses(registeredAddresses, _employees);
        }

        private void OnEmployeeChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes skip the duplicate check but still re-evaluate Save, since
            // any edit can change IsDirty or HasErrors.
            if (e.PropertyName == nameof(ManageEmployeesWrapper.EmailAddress) || e.PropertyName == nameof(ManageEmployeesWrapper.RegisteredForOnlineDocuments))
            {
                FlagDuplicateEmailAddresses();
            }
            SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>Something changed, and no registered employee's address is missing, invalid or shared.</summary>
        private bool CanSave()
        {
            // With one dirty employee and none in error, this gives true. One unchanged employee
            // with an error still blocks the save.
            return !IsBusy && _employees.Any(e => e.IsDirty) && !_employees.Any(e => e.HasErrors);
        }

        private async Task SaveAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                var changed = _employees.Where(e => e.IsDirty).Select(e => e.ToDto()).ToList();
                var result = await _api.GetController<IExportDocumentsController>().SetEmployeesToManageForOnlineDocumentsAsync(changed);
                // On failure the wrappers are not reset, so the edits stay on screen for another
                // attempt, and finally still clears IsBusy.
                if (!result.Succeeded)
                {
                    await SafeInvokeAsync(() => ShowErrorDialog(string.Join(Environment.NewLine, result.Messages ?? Enumerable.Empty<string>())));
                    return;
                }

                await SafeInvokeAsync(() =>
                {
                    // The wrappers are reset before leaving the screen, so the saved values become
                    // the new baseline.
                    _employees.ForEach(e => e.Reset());
                    GoBack(null);
                });
            }
            finally
            {
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }

        /// <summary>Back to the screen that opened this one, or closes the window when there is none.</summary>
        private void GoBack(Window window)
        {
            if (ParentView == null)
            {
                CloseWindow(window);
                return;
            }

            // The same UIParameters are passed back, so the parent screen gets what it sent.
            var parameters = new NavigationParameters
            {
                { "UIParameters", UIParameters }
            };
            // The type's Name is used as the navigation key, so typeof(SettingsView) navigates to
            // "SettingsView". Nothing happens if this screen was never navigated to.
            NavigationContext?.NavigationService.RequestNavigate(ParentView.Name, parameters);
        }

        private void ShowErrorDialog(string subText)
        {
            var parameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.Error,
                        MainText = "The employees could not be saved.",
                        SubText = subText,
                        Size = DialogSize.Small,
                        Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                        ConfirmButtonText = "OK"
                    }
                }
            };

            // The main window is only the dialog's owner, and it is null when there is no current
            // Application.
            _dialogService.ShowDialog("DialogView", parameters, null, Application.Current?.MainWindow);
        }
    }
}
