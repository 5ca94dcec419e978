/*
 * Each report action hands the injected reporting service and strategy factory, with the screen's
 * process date, report name and items, to ReportManager. ReportManager clears the reporting
 * session, loads the strategy's employees and rows, and sends the report to the output the format
 * names. Every action returns void, so the caller never sees ReportManager's result.
 */
namespace Common.UI.Reporting
{
    using System;
    using System.Collections.Generic;
    using Druid.MVVM.WPF.Services;
    using global::Reporting.AppServices.Interfaces;

    /// <summary>
    /// The report actions of the screens, over the module's reporting service and report
    /// strategies (both taken from the module's container).
    /// </summary>
    public class ReportHelperService : IReportHelperService
    {
        private readonly IAppServiceReporting _reportingService;
        private readonly IReportStrategyFactory _strategyFactory;
        /// <summary>
        /// Used only by DoExport, to show an export failure to the user.
        /// </summary>
        private readonly IDialogService _dialogService;

        public ReportHelperService(IAppServiceReporting reportingService, IReportStrategyFactory strategyFactory, IDialogService dialogService)
        {
            _reportingService = reportingService;
            _strategyFactory = strategyFactory;
            _dialogService = dialogService;
        }

        public void DoPrint<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            ReportManager.DoPrint(processDate, _reportingService, _strategyFactory, reportName, reportItems);
        }

        public void DoEmail<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            // The output path is empty here; for the Email format ReportManager ignores the path
            // anyway.
            ReportManager.SendReport(processDate, _reportingService, _strategyFactory, reportName, ReportFormat.Email, string.Empty, reportItems);
        }

        public void DoExport<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            ReportManager.DoExport(processDate, _dialogService, _reportingService, _strategyFactory, reportName, reportItems);
        }

        /// <summary>
        /// With a null or empty outputPath the PDF is e-mailed instead of saved, so DoPdf(date,
        /// "X.report", items, "") acts like DoEmail.
        /// </summary>
        public void DoPdf<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems, string outputPath)
        {
            ReportManager.SendReport(processDate, _reportingService, _strategyFactory, reportName, ReportFormat.PDF, outputPath, reportItems);
        }

        public void DoPreview<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            // Preview also takes no output path.
            ReportManager.SendReport(processDate, _reportingService, _strategyFactory, reportName, ReportFormat.Preview, string.Empty, reportItems);
        }
    }
}
