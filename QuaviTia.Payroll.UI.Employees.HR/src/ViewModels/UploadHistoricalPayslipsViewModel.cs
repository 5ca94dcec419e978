using System;
using System.Linq;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The first step of uploading historical payslips: the period whose payslips are uploaded,
    /// from the start of the tax year of the payroll's process date to that date unless the user
    /// changes it. Next goes on to picking the employees with payslips in the period.
    /// </summary>
    public class UploadHistoricalPayslipsViewModel : CommonViewModel, INavigationAware
    {
        private DateTime _dateFrom;
        private DateTime _dateTo;

        public UploadHistoricalPayslipsViewModel()
        {
            NextCommand = new DelegateCommand(OnNext, () => DateFrom <= DateTo);
            CloseCommand = new DelegateCommand<object>(o => CloseWindow(o as Window));
        }

        public DelegateCommand NextCommand { get; }

        public DelegateCommand<object> CloseCommand { get; }

        public DateTime DateFrom
        {
            get => _dateFrom;
            set => SetProperty(ref _dateFrom, value, NextCommand.RaiseCanExecuteChanged);
        }

        public DateTime DateTo
        {
            get => _dateTo;
            set => SetProperty(ref _dateTo, value, NextCommand.RaiseCanExecuteChanged);
        }

        internal IExportDocumentsUIParameters UIParameters { get; set; }

        internal NavigationContext NavigationContext { get; set; }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            if (navigationContext.Parameters.FirstOrDefault().Value is IExportDocumentsUIParameters parameters)
            {
                UIParameters = parameters;
                // The UK tax year starts on 6 April.
                var processDate = parameters.ProcessDate.Date;
                var taxYearStart = new DateTime(processDate.Year, 4, 6);
                DateFrom = processDate < taxYearStart ? taxYearStart.AddYears(-1) : taxYearStart;
                DateTo = processDate;
            }
        }

        private void OnNext()
        {
            var parameters = new NavigationParameters
            {
                { "UIParameters", UIParameters },
                { "DateFrom", DateFrom },
                { "DateTo", DateTo }
            };
            NavigationContext?.NavigationService.RequestNavigate("UploadHistoricalEmployeeSelectionView", parameters);
        }
    }
}
