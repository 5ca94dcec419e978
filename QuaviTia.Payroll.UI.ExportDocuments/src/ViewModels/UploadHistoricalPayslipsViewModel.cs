using System;
using System.Linq;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    /// <summary>
    /// The first step of the historical payslips upload: the period whose payslips are uploaded.
    /// Next goes on to the employee selection with the period ("DateFrom", "DateTo"); the
    /// selection goes on to the confirmation, which uploads.
    /// </summary>
    public class UploadHistoricalPayslipsViewModel : CommonViewModel, INavigationAware
    {
        private DateTime? _dateFrom;
        private DateTime? _dateTo;

        public UploadHistoricalPayslipsViewModel()
        {
            NextCommand = new DelegateCommand(OnNext, () => CanMoveNext);
            CancelCommand = new DelegateCommand<Window>(CloseWindow);
        }

        public DelegateCommand NextCommand { get; }

        public DelegateCommand<Window> CancelCommand { get; }

        public DateTime? DateFrom
        {
            get => _dateFrom;
            set
            {
                if (SetProperty(ref _dateFrom, value))
                {
                    NextCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public DateTime? DateTo
        {
            get => _dateTo;
            set
            {
                if (SetProperty(ref _dateTo, value))
                {
                    NextCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>Both dates are given and the period does not end before it starts.</summary>
        public bool CanMoveNext => DateFrom.HasValue && DateTo.HasValue && DateFrom.Value <= DateTo.Value;

        internal IExportDocumentsUIParameters UIParameters { get; set; }

        internal NavigationContext NavigationContext { get; set; }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;

            // The host passes its parameters under "params", the settings screen under
            // "UIParameters"; only the first parameter is inspected.
            if (navigationContext?.Parameters.FirstOrDefault().Value is IExportDocumentsUIParameters uiParameters)
            {
                UIParameters = uiParameters;
            }
        }

        private void OnNext()
        {
            var parameters = new NavigationParameters
            {
                { "UIParameters", UIParameters },
                { "DateFrom", DateFrom.Value },
                { "DateTo", DateTo.Value }
            };
            NavigationContext?.NavigationService.RequestNavigate("UploadHistoricalEmployeeSelectionView", parameters);
        }
    }
}
