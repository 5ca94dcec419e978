/*
 * Loads the employees who can receive online documents when the screen is navigated to, keeps a
 * snapshot of each one's email address and registration flag keyed by Reference, and lets the user
 * edit the rows. Save compares the rows against that snapshot, sends only the differing rows, and
 * leaves the screen only when the save succeeds or nothing changed. IsBusy is set through
 * SafeInvokeAsync around each controller call and disables Save while it is true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.SharedServices;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels.Employees
{
    /// <summary>
    /// The employees who receive online documents, each with their email address, as the export
    /// documents controller gives them. Save stores the employees whose address or registration
    /// changed and goes back to the screen that opened this one ("ParentView"), as Cancel does
    /// without saving.
    /// </summary>
    public class ManageEmployeesViewModel : CommonViewModel, INavigationAware
    {
        private readonly IPayrollApi _api;
        private readonly UploadErrorService _uploadErrorService;
        /// <summary>
        /// Snapshot of the loaded values per employee Reference. SaveAsync compares against it, so
        /// it must be replaced together with Employees.
        /// </summary>
        private Dictionary<int, (string EmailAddress, bool Registered)> _loaded = new Dictionary<int, (string, bool)>();
        private ObservableCollection<EmployeeToManageForOnlineDocumentsDTO> _employees;
        private bool _isBusy;

        public ManageEmployeesViewModel(IPayrollApi api, UploadErrorService uploadErrorService)
        {
            _api = api;
            _uploadErrorService = uploadErrorService;
            // The IsBusy setter raises CanExecuteChanged, so the button's enabled state follows
            // each busy change.
            SaveCommand = new DelegateCommand<Window>(async w => await SaveAsync(w), w => !IsBusy);
            CancelCommand = new DelegateCommand<Window>(GoBack);
        }

        public DelegateCommand<Window> SaveCommand { get; }

        public DelegateCommand<Window> CancelCommand { get; }

        public ObservableCollection<EmployeeToManageForOnlineDocumentsDTO> Employees
        {
            get => _employees;
            private set => SetProperty(ref _employees, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            private set => SetProperty(ref _isBusy, value, SaveCommand.RaiseCanExecuteChanged);
        }

        internal IExportDocumentsUIParameters UIParameters { get; set; }

        internal Type ParentView { get; set; }

        internal NavigationContext NavigationContext { get; set; }

        /// <summary>The load started by the last navigation to the screen.</summary>
        internal Task NavigationTask { get; private set; } = Task.CompletedTask;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            // When a parameter is absent, the value from an earlier navigation is kept.
            if (navigationContext.Parameters.TryGetValue("UIParameters", out IExportDocumentsUIParameters parameters))
            {
                UIParameters = parameters;
            }
            if (navigationContext.Parameters.TryGetValue("ParentView", out Type parentView))
            {
                ParentView = parentView;
            }

            // The load is not awaited here; keeping the task lets callers wait for the list to
            // arrive.
            NavigationTask = LoadAsync();
        }

        private async Task LoadAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                var result = await _api.GetController<IExportDocumentsController>().GetEmployeesToManageForOnlineDocumentsAsync();
                // A failed call or null data gives an empty list rather than an error, so the
                // screen shows no employees.
                var employees = result.Succeeded && result.Data != null ? result.Data.ToList() : new List<EmployeeToManageForOnlineDocumentsDTO>();
                await SafeInvokeAsync(() =>
                {
                    // ToDictionary throws if two employees share a Reference. Building the
                    // snapshot and the displayed collection in the same UI-thread call keeps them
                    // matching.
                    _loaded = employees.ToDictionary(e => e.Reference, e => (e.EmailAddress, e.RegisteredForOnlineDocuments));
                    Employees = new ObservableCollection<EmployeeToManageForOnlineDocumentsDTO>(employees);
                });
            }
            finally
            {
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }

        private async Task SaveAsync(Window window)
        {
            // The controller counts an employee saved with nothing changed as failed, so only the
            // changed ones are sent.
            var changed = (Employees ?? Enumerable.Empty<EmployeeToManageForOnlineDocumentsDTO>())
                .Where(e => !_loaded.TryGetValue(e.Reference, out var loaded) || loaded != (e.EmailAddress, e.RegisteredForOnlineDocuments))
                .ToList();
            // Example: the snapshot holds reference 12 as ("a@b", false) and the row is now
            // ("a@b", true). The tuples differ, so the row is sent. A row whose Reference is
            // missing from the snapshot also counts as changed.
            if (changed.Count > 0)
            {
                await SafeInvokeAsync(() => IsBusy = true);
                try
                {
                    var result = await _api.GetController<IExportDocumentsController>().SetEmployeesToManageForOnlineDocumentsAsync(changed);
                    if (!result.Succeeded)
                    {
                        // A null Messages list gives an empty subtext. Returning keeps the screen
                        // open with the user's edits, and the finally block still clears IsBusy.
                        _uploadErrorService.ShowErrorDialog(window, ResourceHelper.GetString("HR.ManageEmployees.SaveFailed"), string.Join(Environment.NewLine, result.Messages ?? new List<string>()));
                        return;
                    }
                }
                finally
                {
                    await SafeInvokeAsync(() => IsBusy = false);
                }
            }

            // Also reached when nothing changed, so Save with no edits simply goes back.
            await SafeInvokeAsync(() => GoBack(window));
        }

        /// <summary>Back to the screen that opened this one, or closes the window when there is none.</summary>
        private void GoBack(Window window)
        {
            // With no ParentView from navigation there is no screen to return to, so the owning
            // window is closed instead.
            if (ParentView == null)
            {
                CloseWindow(window);
                return;
            }

            // The parent's type name is used as the navigation target, and UIParameters is passed
            // back to it.
            NavigationContext?.NavigationService.RequestNavigate(ParentView.Name, new NavigationParameters { { "UIParameters", UIParameters } });
        }
    }
}
