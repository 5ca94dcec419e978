/*
 * Wraps one import-history record for display, with an expandable details section and three report
 * actions over the imported employees. The view sets Employees and ImportDate after construction.
 * The Export, Print and Email commands all go through DoReport, which sends the same report
 * template to the matching report-service call. The report rows are built from Employees the first
 * time any report runs and are cached, so that list must be filled before a report is requested.
 */
using Common.UI.Reporting;
using Druid.MVVM.WPF.Services;
using PensionProviders.AppServices.Interfaces.Providers;
using Reporting.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using UK.Payroll.Common.Theme;
using DataServices.UI.Helpers;
using Common.UI.Helpers;

namespace DataServices.UI.Wrappers
{
    public class HistoricalImportWrapper : SelectableWrapperBase<ImportHistoryDTO>
    {
        private readonly IReportHelperService _reportService;
        private readonly IDialogService _dialogService;
        private readonly Druid.MVVM.WPF.View.IView _view;

        public HistoricalImportWrapper(ImportHistoryDTO dto, IDialogService ds, IReportHelperService rhs, Druid.MVVM.WPF.View.IView view) : base(dto) 
        {
            _reportService = rhs;
            _dialogService = ds;
            _view = view;
        }

        public List<PayrollImportSummaryDTO> Employees { get; set; }

        public DateTime ImportDate { get; set; }

        /// <summary>
        /// Uses the current culture's short date and short time formats, so the same ImportDate can
        /// read differently on differently configured machines.
        /// </summary>
        public string ImportDateText { get { return string.Format("Date: {0} Time: {1}", ImportDate.ToShortDateString(), ImportDate.ToShortTimeString()); } }
        
        public string ShowHideDetailsText { get { return IsExpanded ? ResourceHelper.GetString("HideDetailsText"):ResourceHelper.GetString("ShowDetailsText"); } }
        
        private bool _isExpanded;
        public bool IsExpanded 
        { 
            get { return _isExpanded; }
            set 
            {
                // The label is only re-announced when Set reports a real change, so assigning the
                // same expanded state twice raises no extra notifications.
                if (Set(() => IsExpanded, ref _isExpanded, value)) {
                    RaisePropertyChanged(() => ShowHideDetailsText);
                }
            } 
        }
        
        private ICommand _exportCommand;
        public ICommand ExportCommand
        {
            // Each command is created on first read and reused, so bindings always get the same
            // instance; with no can-execute check supplied it stays enabled.
            get { return _exportCommand ?? (_exportCommand = new RelayCommand(() => DoReport(ReportTypeEnum.Export))); }
        }

        private ICommand _printCommand;
        public ICommand PrintCommand
        {
            get { return _printCommand ?? (_printCommand = new RelayCommand(() => DoReport(ReportTypeEnum.Print))); }
        }

        private ICommand _emailCommand;
        public ICommand EmailCommand
        {
            get { return _emailCommand ?? (_emailCommand = new RelayCommand(() => DoReport(ReportTypeEnum.Email))); }
        }

        private void DoReport(ReportTypeEnum reportType) {
            try {
                // Reading ReportData here means building the rows can throw inside the try, so a
                // failure surfaces as the error dialog rather than escaping the command.
                IEnumerable<AdditionalReportDataDTO> additionalDataItems = ReportData;

                switch (reportType)
                {
                    case ReportTypeEnum.Email:
                        _reportService.DoEmail<AdditionalReportDataDTO>(null, "PDXImportHistory.report", additionalDataItems);
                        break;
                    case ReportTypeEnum.Export:
                        _reportService.DoExport<AdditionalReportDataDTO>(null, "PDXImportHistory.report", additionalDataItems);
                        break;
                    case ReportTypeEnum.Print:
                        _reportService.DoPrint<AdditionalReportDataDTO>(null, "PDXImportHistory.report", additionalDataItems);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex) {
                // The dialog is parented to the view's parent and shows only the exception
                // message; nothing is rethrown, so the command ends normally after a failure.
                _dialogService.ShowMessage(_view.GetParentView(), new MessageArgs(MessageTypeEnum.Error, "Unexpected error running report", string.Format("{0}", ex.Message), MessageBoxButton.OK));
            }
        }

        private IEnumerable<AdditionalReportDataDTO> _reportData;
        private IEnumerable<AdditionalReportDataDTO> ReportData
        {
            // The cached rows are kept for the wrapper's lifetime, so replacing or editing
            // Employees later does not change later reports; if building fails the field stays
            // null and the next report tries again.
            get { return _reportData ?? (_reportData = GetReportData()); }
        }

        private Collection<AdditionalReportDataDTO> GetReportData() {
            // One report row per employee in list order: Text1 is the full name, Text2 the NI
            // number, Text3 the provider and Text4 the import action. For example, two employees
            // give two rows.
            return new Collection<AdditionalReportDataDTO>(
                
                Employees.Select(employee => new AdditionalReportDataDTO {    
                    EmployeeReference = employee.Reference,
                    Text1 = employee.Fullname,
                    Text2 = employee.NINumber,
                    Text3 = employee.Provider,
                    Text4 = employee.ImportAction,
                }).ToList());
        }
    }
}
