/*
 * Navigation supplies the signed-in parameters under "params" and a mode under "mode"; the mode
 * picks an import processor that gives the title, banner, visible columns and every load, import
 * and reject call. Loading runs the processor's GetEmployees off the calling thread, wraps each
 * record in a CombinedEmployeeWrapper and shows them through Qcv. The view must call
 * UpdateSelectionCount when the selection changes; that count enables Import and Reject. Each
 * action sets IsBusy, calls the processor with the selected rows and the authentication token,
 * publishes its event and reloads the list. The API is built lazily on first use and disposed with
 * the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Parameters;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Common.Wrappers;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Employees.HR.Processors;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The HR import screen: the starters, or with navigation mode "leavers" the leavers, that the
    /// import cache holds beside the payroll's employees, through the import processor of the
    /// mode. The selected employees are imported into the payroll, or rejected (removed from the
    /// cache), and the screen is told when that is done.
    /// </summary>
    public class ImportViewModel : CommonViewModel, INavigationAware
    {
        private readonly IEventAggregator _eventAggregator;
        private IImportProcessor _processor;
        /// <summary>
        /// Built on first access through Api and kept until Dispose.
        /// </summary>
        private IPayrollApi _api;
        private bool _isBusy;
        private int _selectedCount;

        public ImportViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            // Both actions are enabled only while at least one row is selected; the SelectedCount
            // setter re-evaluates this.
            ImportCommand = new DelegateCommand(async () => await ImportAsync(), () => SelectedCount > 0);
            RejectCommand = new DelegateCommand(async () => await RejectAsync(), () => SelectedCount > 0);
            CloseCommand = new DelegateCommand<object>(o => CloseWindow(o as Window));
        }

        public DelegateCommand ImportCommand { get; }

        public DelegateCommand RejectCommand { get; }

        public DelegateCommand<object> CloseCommand { get; }

        /// <summary>
        /// Null until the first navigation creates a processor; OnNavigatedTo raises change notices
        /// for both after swapping it.
        /// </summary>
        public string Title => _processor?.Title;

        public string BannerText => _processor?.BannerText;

        public bool IsBusy
        {
            get => _isBusy;
            private set => SetProperty(ref _isBusy, value);
        }

        public int SelectedCount
        {
            get => _selectedCount;
            private set
            {
                // Commands re-check only when the count really changes: going from 0 to 2 enables
                // both, while 2 to 2 does nothing.
                if (SetProperty(ref _selectedCount, value))
                {
                    ImportCommand.RaiseCanExecuteChanged();
                    RejectCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>The last import's results.</summary>
        public IImportResults Results { get; private set; }

        internal IAuthenticatedUIParameters UIParameters { get; set; }

        /// <summary>The load started by the last navigation to the screen.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext.Parameters.TryGetValue("params", out IAuthenticatedUIParameters parameters))
            {
                UIParameters = parameters;
            }

            // A missing mode leaves mode null, which picks the starters processor.
            navigationContext.Parameters.TryGetValue("mode", out string mode);
            _processor = CreateProcessor(mode);
            RaisePropertyChanged(nameof(Title));
            RaisePropertyChanged(nameof(BannerText));
            // Stored so a caller can await the load that this navigation started.
            NavigationTask = LoadEmployeesAsync();
        }

        /// <summary>The import processor of the navigation mode: leavers for "leavers", else starters.</summary>
        protected virtual IImportProcessor CreateProcessor(string mode)
        {
            // The match is exact and case-sensitive, so "Leavers" gives the starters processor.
            return mode == "leavers" ? (IImportProcessor)new ImportLeaversProcessor() : new ImportStartersProcessor();
        }

        /// <summary>Whether the grid shows the column with this header, as the import processor decides.</summary>
        public bool ColumnVisible(string header)
        {
            // The header is lowercased before the processor is asked, e.g. "Surname" is checked as
            // "surname"; before any navigation every column shows.
            return _processor == null || _processor.ShowColumn(header.ToLowerInvariant());
        }

        public void UpdateSelectionCount()
        {
            SelectedCount = SelectedEmployees.Count;
        }

        /// <summary>
        /// Rebuilt on each read, so counts and actions see the selection at that moment; with no
        /// Qcv it is empty.
        /// </summary>
        private IList<CombinedEmployeeWrapper> SelectedEmployees =>
            Qcv?.OfType<CombinedEmployeeWrapper>().Where(e => e.IsSelected).ToList() ?? new List<CombinedEmployeeWrapper>();

        private IPayrollApi Api
        {
            get
            {
                // With no UIParameters nothing is built and null is returned; a SecurityException
                // from the builder leaves _api null, so the next access tries again.
                if (_api == null && UIParameters != null)
                {
                    try
                    {
                        _api = PayrollApiBuilder.CreateBuilder().Configure(UIParameters.ApiParameters.Copy()).Build();
                    }
                    catch (SecurityException)
                    {
                    }
                }

                return _api;
            }
        }

        private async Task LoadEmployeesAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                // Task.Run keeps the fetch off the calling thread; null is passed as the
                // processor's second argument.
                var result = await Task.Run(() => _processor.GetEmployees(Api, null));
                // A null, failed or data-less result shows an empty grid rather than an error.
                var employees = result != null && result.Succeeded && result.Data != null
                    ? result.Data.Select(e => new CombinedEmployeeWrapper(e)).ToList()
                    : new List<CombinedEmployeeWrapper>();
                await SafeInvokeAsync(() =>
                {
                    // Replacing the view drops any earlier selection, so the count is recomputed
                    // straight away.
                    Qcv = new QueryableCollectionView(employees);
                    UpdateSelectionCount();
                });
            }
            finally
            {
                // In finally so IsBusy is cleared even when the load throws.
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }

        private async Task ImportAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                // Results is replaced by this import's outcome; the event is published only if
                // Import did not throw.
                Results = await _processor.Import(Api, SelectedEmployees, UIParameters.AuthenticationToken);
                _eventAggregator.GetEvent<ImportCompletedEvent>().Publish();
            }
            finally
            {
                await SafeInvokeAsync(() => IsBusy = false);
            }

            // Runs after IsBusy is cleared and only when the import did not throw; the reload sets
            // IsBusy again itself.
            await LoadEmployeesAsync();
        }

        private async Task RejectAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                // Each selected row becomes a RejectPersonDto carrying the cache record and its
                // Id.
                var rejected = SelectedEmployees.Select(e => new RejectPersonDto { Id = e.CacheEmployee.Id, Person = e.CacheEmployee }).ToList();
                await _processor.Reject(Api, rejected, UIParameters.AuthenticationToken);
                _eventAggregator.GetEvent<RejectDataCompletedEvent>().Publish();
            }
            finally
            {
                await SafeInvokeAsync(() => IsBusy = false);
            }

            await LoadEmployeesAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Set back to null after disposal, so any later access to Api would build a new
                // instance.
                _api?.Dispose();
                _api = null;
            }

            base.Dispose(disposing);
        }
    }
}
