/*
 * Builds the organise-data summary report and sends it to print, email or export through the
 * report helper service, then also saves a PDF copy when a document path can be obtained. The
 * report rows come from the SummaryViewModel resolved through the view model locator. Each
 * employee group is flattened into AdditionalReportDataDTO rows, and each row is tagged with its
 * group in Value1. The rows are built on first use and cached, so later reports from the same
 * instance reuse the same data. An exception while reporting is shown in an error dialog instead
 * of being thrown on.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using AE.HillValley.ViewModels.OrganiseData;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using Reporting.AppServices.Interfaces;
using Common.UI.Helpers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;
namespace AE.HillValley.ViewModels
{
    public class PrintOrganiseDataSummaryViewModel : ViewModelBase
    {
        #region Private Members

        /// <summary>
        /// Selects which report service call DoReport makes; each of the three report commands
        /// passes one of these values.
        /// </summary>
        private enum ReportTypeEnum
        {
            Print,
            Email,
            Export
        }

        /// <summary>
        /// Group tag written into Value1 of each report row, with the default values NeedAssessment
        /// 0, InScheme 1, NotInScheme 2 and Postponed 3. Reordering the members changes the numbers
        /// the report receives.
        /// </summary>
        private enum SummaryGroupType
        {
            NeedAssessment,
            InScheme,
            NotInScheme,
            Postponed
        }

        private readonly IReportHelperService _reportService;
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IAppServiceAE _appServiceAe;

        private IDialogService _dialogService;
        private ICommand _closeCommand;
        private ICommand _exportCommand;
        private ICommand _printCommand;
        private ICommand _emailCommand;
        /// <summary>
        /// Cache behind ReportData. It is filled on first access and then reused for every later
        /// report from this instance.
        /// </summary>
        private IEnumerable<AdditionalReportDataDTO> _reportData;

        #endregion Private Members

        #region Constructors


        public PrintOrganiseDataSummaryViewModel(IAppServiceAE appServiceAe, IReportHelperService reportService, IViewModelLocator viewModelLocator, IDialogService dialogService)
        {
            _reportService = reportService;
            _viewModelLocator = viewModelLocator;
            _appServiceAe = appServiceAe;
            _dialogService = dialogService;
        }
        #endregion Constructors
        #region ICommand

        /// <summary>
        /// Each command is created on first access and then reused, so every binding gets the same
        /// instance. Closing passes null to OnRequestClose.
        /// </summary>
        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(() => { OnRequestClose(null); }));

        public ICommand ExportCommand => _exportCommand ?? (_exportCommand = new RelayCommand(() =>
        {
            DoReport(ReportTypeEnum.Export);
        }));

        public ICommand PrintCommand => _printCommand ?? (_printCommand = new RelayCommand(() =>
        {
            DoReport(ReportTypeEnum.Print);
        }));

        public ICommand EmailCommand => _emailCommand ?? (_emailCommand = new RelayCommand(() =>
        {
            DoReport(ReportTypeEnum.Email);
        }));

        #endregion ICommand
        #region Helper Methods
        /// <summary>
        /// Requests a company-level path for the summary file, including the company name and a
        /// date stamp. It returns an empty string when the result is null or fails validation, and
        /// DoReport reads that as no PDF.
        /// </summary>
        private string GetDocumentPath()
        {
            var result = _appServiceAe.SettingsOperations.RequestDocumentPath(
                new PathRequestDTO
                {
                    RequestedName = ResourceHelper.GetString("AeStatusSummaryFilename"),
                    PathType = PathType.Company,
                    Exact = false,
                    IncludeCompanyName = true,
                    IncludeDateStamp = true
                });

            return result != null && result.Validation.Succeeded
                ? result.Data
                : string.Empty;
        }
        /// <summary>
        /// The chosen output runs first and the PDF copy second, both inside one try block, so an
        /// exception in the chosen output also skips the PDF.
        /// </summary>
        private void DoReport(ReportTypeEnum reportType)
        {
            try
            {
                // On the first report, reading ReportData builds the rows, so an error while
                // building them also lands in the catch below.
                var data = ReportData;



                switch (reportType)
                {
                    case ReportTypeEnum.Email:
                        _reportService.DoEmail(null, "AEOrganiseDataSummary.batchreport", data);
                        break;

                    case ReportTypeEnum.Export:
                        _reportService.DoExport(null, "AEOrganiseDataSummary.batchreport", data);
                        break;

                    case ReportTypeEnum.Print:
                        _reportService.DoPrint(null, "AEOrganiseDataSummary.batchreport", data);
                        break;
                }

                // The PDF is written after a print, email or export, but only when a document path
                // was obtained.
                var documentPath = GetDocumentPath();

                if (!string.IsNullOrEmpty(documentPath))
                {
                    _reportService.DoPdf(null, "AEOrganiseDataSummary.batchreport", data, documentPath);
                }
            }
            catch (Exception exception)
            {
                // The error dialog is parented to the view's parent found through the visual tree,
                // and its text includes the exception message.
                _dialogService.ShowMessage(VisualTreeHelpers.GetParentView(View),
                    new MessageArgs(MessageTypeEnum.Error, "Unexpected error running report",
                        $"There was an unexpected error running this report: {exception.Message}", MessageBoxButton.OK));
            }
        }
        #endregion Helper Methods
        #region Full Report Methods
        private IEnumerable<AdditionalReportDataDTO> ReportData => _reportData ?? (_reportData = GetReportData());
        /// <summary>
        /// Resolves the summary view model and turns its four employee groups into one list,
        /// ordered need assessment, in scheme, not in scheme, then postponed.
        /// </summary>
        public Collection<AdditionalReportDataDTO> GetReportData()
        {
            var viewModel = _viewModelLocator.Resolve<
                    AE.HillValley.ViewModels.OrganiseData.SummaryViewModel>();

            // One row per employee needing assessment, carrying only the group tag and the
            // employee reference.
            var needAssessment = viewModel.NeedAssessment.Select(employee => new AdditionalReportDataDTO()
            {
                Value1 = (double)SummaryGroupType.NeedAssessment,
                EmployeeReference = employee.Reference
            });

            // One row per qualifying scheme of each in-scheme employee: an employee with two
            // schemes gives two rows, and one with no schemes gives none. ActiveMembershipAchieved
            // fills both Date1 and Date3.
            var inScheme = viewModel.InScheme.SelectMany(employee => employee.EmployeeQualifyingSchemeWrappers,
                (employee, scheme) => new AdditionalReportDataDTO()
                {
                    Value1 = (double)SummaryGroupType.InScheme,
                    EmployeeReference = employee.Reference,
                    Text1 = scheme.SchemeDescription,
                    Date1 = scheme.ActiveMembershipAchieved,
                    Text2 = scheme.AEStatus.Description(),
                    Date3 = scheme.ActiveMembershipAchieved
                });

            // A null or empty join or leave date is left blank. DateTime.Parse throws on an
            // unreadable one, and the error then shows in the dialog in DoReport.
            var notInScheme = viewModel.NotInScheme.Select(employee => new AdditionalReportDataDTO()
            {
                Date1 = string.IsNullOrEmpty(employee.SummaryJoinDate) ? (DateTime?)null : DateTime.Parse(employee.SummaryJoinDate),
                Text2 = employee.AEStatus.Description(),
                Value1 = (double)SummaryGroupType.NotInScheme,
                EmployeeReference = employee.Reference,
                Text4 = employee.SummaryFormerSchemeName,
                Date2 = employee.OptOutRequestReceived,
                Date4 = string.IsNullOrEmpty(employee.SummaryLeaveDate) ? (DateTime?)null : DateTime.Parse(employee.SummaryLeaveDate)
            });

            // Postponed rows put the status in Text5 and the postponement end in Date5, unlike the
            // other groups.
            var postponed = viewModel.Postponed.Select(employee => new AdditionalReportDataDTO()
            {
                Value1 = (double)SummaryGroupType.Postponed,
                Text5 = employee.AEStatus.Description(),
                EmployeeReference = employee.Reference,
                Date5 = employee.PostponementEnd
            });

            // The queries above are deferred, so the mappings run in this ToList, and that
            // includes any DateTime.Parse failure.
            return new Collection<AdditionalReportDataDTO>(needAssessment.Concat(inScheme).Concat(notInScheme).Concat(postponed).ToList()); 
        }
        #endregion Full Report Methods


    }
}
