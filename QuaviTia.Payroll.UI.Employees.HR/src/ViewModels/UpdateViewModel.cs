/*
 * Navigation supplies the signed-in parameters under "params" and starts a load of the updates
 * held in the import cache, each wrapped in an UpdatedEmployeeWrapper and shown through Qcv. The
 * view must call UpdateSelectionCount after the selection changes; a count above zero enables
 * Update and Reject. Update sends only the selected rows that can be taken, Reject sends every
 * selected row; both pass the authentication token, keep the returned references in Results,
 * publish their event and reload. The three controller calls are virtual, and the API is built
 * lazily and disposed with the view model.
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
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.UI.Common.Parameters;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The HR employee updates screen: the updates the import cache holds for the payroll's
    /// employees (through the update employees controller); the selected ones that may be taken
    /// (no error but warnings) are imported into the payroll, or rejected, and the screen is told
    /// when that is done.
    /// </summary>
    public class UpdateViewModel : CommonViewModel, INavigationAware
    {
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Created on first access through Api and held until Dispose.
        /// </summary>
        private IPayrollApi _api;
        private bool _isBusy;
        private int _selectedCount;

        public UpdateViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            // Enabled only while something is selected; SelectedCount's setter triggers the
            // re-check.
            UpdateCommand = new DelegateCommand(async () => await UpdateAsync(), () => SelectedCount > 0);
            RejectCommand = new DelegateCommand(async () => await RejectAsync(), () => SelectedCount > 0);
            CloseCommand = new DelegateCommand<object>(o => CloseWindow(o as Window));
        }

        public DelegateCommand UpdateCommand { get; }

        public DelegateCommand RejectCommand { get; }

        public DelegateCommand<object> CloseCommand { get; }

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
                // Only a real change of count re-checks the commands, e.g. 1 to 0 disables both, 1
                // to 1 does nothing.
                if (SetProperty(ref _selectedCount, value))
                {
                    UpdateCommand.RaiseCanExecuteChanged();
                    RejectCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>The references of the employees the last update or rejection took.</summary>
        public IList<int> Results { get; private set; } = new List<int>();

        internal IAuthenticatedUIParameters UIParameters { get; set; }

        /// <summary>The load started by the last navigation to the screen.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Without "params" the parameters from an earlier navigation stay in use.
            if (navigationContext.Parameters.TryGetValue("params", out IAuthenticatedUIParameters parameters))
            {
                UIParameters = parameters;
            }

            // Kept so a caller can await the load this navigation began.
            NavigationTask = LoadUpdatesAsync();
        }

        public void UpdateSelectionCount()
        {
            SelectedCount = SelectedUpdates.Count;
        }

        /// <summary>
        /// Evaluated fresh on each read; with no Qcv yet it is an empty list.
        /// </summary>
        private IList<UpdatedEmployeeWrapper> SelectedUpdates =>
            Qcv?.OfType<UpdatedEmployeeWrapper>().Where(e => e.IsSelected).ToList() ?? new List<UpdatedEmployeeWrapper>();

        private IPayrollApi Api
        {
            get
            {
                // Nothing is built without UIParameters, and a SecurityException from the builder
                // leaves _api null so the next access retries.
                if (_api == null && UIParameters != null)
                {
                    try
                    {
                        // The builder receives ApiParameters.Copy() rather than the stored
                        // parameters object.
                        _api = PayrollApiBuilder.CreateBuilder().Configure(UIParameters.ApiParameters.Copy()).Build();
                    }
                    catch (SecurityException)
                    {
                    }
                }

                return _api;
            }
        }

        /// <summary>The updates the import cache holds, through the HR update employees controller.</summary>
        protected virtual IResult<IList<CombinedEmployeeDto>> GetUpdates(IPayrollApi api)
        {
            // Virtual, so a subclass can supply the updates another way; it is called on a worker
            // thread by LoadUpdatesAsync.
            return api.GetController<IUpdateEmployeesController>().Get();
        }

        /// <summary>Imports the updates into the payroll, through the HR update employees controller.</summary>
        protected virtual Task<IResult<IList<int>>> ImportUpdatesAsync(IPayrollApi api, string authenticationToken, IList<PersonDto> updates)
        {
            return api.GetController<IUpdateEmployeesController>().ImportEmployeeUpdatesToPayrollAsync(authenticationToken, updates);
        }

        /// <summary>Rejects the updates, through the HR update employees controller.</summary>
        protected virtual Task<IResult<IList<int>>> RejectUpdatesAsync(IPayrollApi api, string authenticationToken, IList<PersonDto> updates)
        {
            return api.GetController<IUpdateEmployeesController>().RejectEmployeeUpdatesToPayrollAsync(authenticationToken, updates);
        }

        private async Task LoadUpdatesAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                // The fetch runs through Task.Run so it does not block the calling thread.
                var result = await Task.Run(() => GetUpdates(Api));
                // A null, failed or data-less result gives an empty grid instead of an error.
                var updates = result != null && result.Succeeded && result.Data != null
                    ? result.Data.Select(e => new UpdatedEmployeeWrapper(e)).ToList()
                    : new List<UpdatedEmployeeWrapper>();
                await SafeInvokeAsync(() =>
                {
                    // The new view discards the previous selection, so the count is taken again at
                    // once.
                    Qcv = new QueryableCollectionView(updates);
                    UpdateSelectionCount();
                });
            }
            finally
            {
                // In finally so IsBusy is cleared whether or not the load throws.
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }

        private async Task UpdateAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                // Only selected rows with CanUpdate are sent: of three selected rows, one not able
                // to be updated, two are sent.
                var updates = SelectedUpdates.Where(e => e.CanUpdate).Select(e => e.CacheEmployee).ToList();
                var result = await ImportUpdatesAsync(Api, UIParameters.AuthenticationToken, updates);
                // A null result or missing data leaves Results as an empty list rather than null.
                Results = result?.Data ?? new List<int>();
                _eventAggregator.GetEvent<UpdateCompletedEvent>().Publish();
            }
            finally
            {
                await SafeInvokeAsync(() => IsBusy = false);
            }

            // Reached only when the update did not throw, after IsBusy has been cleared; the
            // reload sets it again.
            await LoadUpdatesAsync();
        }

        private async Task RejectAsync()
        {
            await SafeInvokeAsync(() => IsBusy = true);
            try
            {
                // Unlike Update, every selected row is rejected, whatever its CanUpdate.
                var updates = SelectedUpdates.Select(e => e.CacheEmployee).ToList();
                var result = await RejectUpdatesAsync(Api, UIParameters.AuthenticationToken, updates);
                // Results holds the references the rejection returned, or an empty list when none
                // come back.
                Results = result?.Data ?? new List<int>();
                _eventAggregator.GetEvent<RejectDataCompletedEvent>().Publish();
            }
            finally
            {
                await SafeInvokeAsync(() => IsBusy = false);
            }

            await LoadUpdatesAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cleared after disposal, so a later access to Api would build a new instance.
                _api?.Dispose();
                _api = null;
            }

            base.Dispose(disposing);
        }
    }
}
