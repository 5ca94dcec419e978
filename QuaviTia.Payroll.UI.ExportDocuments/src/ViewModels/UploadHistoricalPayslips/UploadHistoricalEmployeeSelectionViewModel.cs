/*
 * Lists the employees with payslips in the period, as selectable wrappers in Qcv. SelectedCount is
 * kept in step so that Next is enabled only when at least one employee is ticked. Nothing in this
 * class listens to the wrappers' IsSelected, so UpdateSelectionCount must be called whenever a
 * selection changes. Next passes the period on, along with the ticked references and the UI
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels.UploadHistoricalPayslips
{
    /// <summary>
    /// The historical payslips upload step that picks the employees: those with payslips in the
    /// period passed on navigation ("DateFrom", "DateTo"), read through the export documents
    /// controller, with the number selected; Next goes on to the confirmation with the selected
    /// employees' references.
    /// </summary>
    public class UploadHistoricalEmployeeSelectionViewModel : CommonViewModel, INavigationAware
    {
        private readonly IPayrollApi _api;
        private int _selectedCount;
        private DateTime _dateFrom;
        private DateTime _dateTo;

        public UploadHistoricalEmployeeSelectionViewModel(IPayrollApi api)
        {
            _api = api;
            // Next stays disabled until SelectedCount is above zero.
            NextCommand = new DelegateCommand(OnNext, () => SelectedCount > 0);
        }

        public DelegateCommand NextCommand { get; }

        public int SelectedCount
        {
            get => _selectedCount;
            private set
            {
                // The count alone decides whether Next can run, so each change refreshes the
                // command.
                if (SetProperty(ref _selectedCount, value))
                {
                    NextCommand.RaiseCanExecuteChanged();
                }
            }
        }

        internal IExportDocumentsUIParameters UIParameters { get; set; }

        internal NavigationContext NavigationContext { get; set; }

        /// <summary>The load started by the last navigation to the step.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            // When the key is missing, UIParameters from an earlier navigation stay in place.
            if (navigationContext.Parameters.TryGetValue("UIParameters", out IExportDocumentsUIParameters parameters))
            {
                UIParameters = parameters;
            }
            navigationContext.Parameters.TryGetValue("DateFrom", out _dateFrom);
            navigationContext.Parameters.TryGetValue("DateTo", out _dateTo);
            // The load is not awaited; NavigationTask exposes it.
            NavigationTask = LoadEmployeesAsync();
        }

        public void UpdateSelectionCount()
        {
            // Counts the ticked wrappers; a null Qcv gives 0. For example, five employees with two
            // ticked gives 2, which enables Next.
            SelectedCount = Qcv?.OfType<HistoricalPayslipsEmployeeWrapper>().Count(e => e.IsSelected) ?? 0;
        }

        private async Task LoadEmployeesAsync()
        {
            // ProcessDate is passed when UIParameters is set; otherwise null is passed.
            var result = await _api.GetController<IExportDocumentsController>()
                                   .GetHistoricalPayslipsEmployeesAsync(_dateFrom, _dateTo, UIParameters?.ProcessDate);
            // A null result, a failed result or missing data gives an empty list, so the count
            // becomes 0 and Next stays disabled.
            var employees = result != null && result.Succeeded && result.Data != null
                ? result.Data.Select(dto => new HistoricalPayslipsEmployeeWrapper(dto)).ToList()
                : new List<HistoricalPayslipsEmployeeWrapper>();

            await SafeInvokeAsync(() =>
            {
                Qcv = new QueryableCollectionView(employees);
                // The count is recomputed from the new view, because the previous view's selection
                // no longer applies.
                UpdateSelectionCount();
            });
        }

        private void OnNext()
        {
            var parameters = new NavigationParameters
            {
                { "UIParameters", UIParameters },
                { "DateFrom", _dateFrom },
                { "DateTo", _dateTo },
                { "EmployeeReferences", Qcv.OfType<HistoricalPayslipsEmployeeWrapper>().Where(e => e.IsSelected).Select(e => e.Reference).ToList() }
            };
            // Without a navigation context, Next does nothing.
            NavigationContext?.NavigationService.RequestNavigate("UploadHistoricalEmployeeConfirmationView", parameters);
        }
    }
}
