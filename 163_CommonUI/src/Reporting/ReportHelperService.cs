namespace Common.UI.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using global::Reporting.AppServices.Interfaces;
    using SDK.API.Interfaces;

    /// <summary>
    /// Runs a module's report through the reporting service: the report's strategy (from the
    /// module's factory) turns the items into the employees to report on and the extra data the
    /// report shows, which are handed to the service before the report is printed, e-mailed,
    /// exported, written as a PDF or previewed. A report without a strategy runs over all
    /// employees with no extra data.
    /// </summary>
    public class ReportHelperService : IReportHelperService
    {
        private readonly IAppServiceReporting _reporting;
        private readonly IReportStrategyFactory _strategyFactory;

        public ReportHelperService(IAppServiceReporting reporting, IReportStrategyFactory strategyFactory)
        {
            _reporting = reporting;
            _strategyFactory = strategyFactory;
        }

        public void DoPrint<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            Run(reportName, reportItems, (operations, date) => operations.PrintReport(reportName, date), processDate);
        }

        public void DoEmail<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            Run(reportName, reportItems, (operations, date) => operations.EmailReport(reportName, date), processDate);
        }

        /// <summary>Exports to the reporting service's default output folder and file name for the report.</summary>
        public void DoExport<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            var headers = _strategyFactory?.GetReportStrategy(reportName)?.GetExportHeaders();
            Run(reportName, reportItems, (operations, date) =>
            {
                var folder = operations.GetDefaultOutputFilePath();
                var file = operations.GetDefaultOutputFileName(Path.GetFileNameWithoutExtension(reportName));
                var outputPath = Path.Combine(folder.Data ?? string.Empty, file.Data ?? reportName);
                return headers == null
                    ? operations.ExportReport(reportName, outputPath, date)
                    : operations.ExportReport(reportName, outputPath, headers, date);
            }, processDate);
        }

        public void DoPdf<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems, string outputPath)
        {
            Run(reportName, reportItems, (operations, date) => operations.PdfReport(reportName, outputPath, date), processDate);
        }

        public void DoPreview<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems)
        {
            Run(reportName, reportItems, (operations, date) => operations.PreviewReport(reportName, date, null, Path.GetFileNameWithoutExtension(reportName)), processDate);
        }

        private void Run<T>(string reportName, IEnumerable<T> reportItems, Func<IReportingOperations, DateTime, IResult> report, DateTime? processDate)
        {
            var operations = _reporting.ReportingOperations;
            var items = (reportItems ?? Enumerable.Empty<T>()).ToList();
            var strategy = _strategyFactory?.GetReportStrategy(reportName);

            operations.ResetReportingErrors();
            operations.ClearSelectedEmployees(CommandOperation.Execute);
            operations.ClearAdditionalInfo(CommandOperation.Execute);
            if (strategy != null)
            {
                var references = strategy.GetReferences(items);
                if (references != null && references.Length > 0)
                {
                    operations.SelectEmployees(CommandOperation.Execute, references);
                }
                var additional = strategy.GetAdditionalReportData(items);
                if (additional != null && additional.Count > 0)
                {
                    operations.AddAdditionalInformation(CommandOperation.Execute, additional);
                }
            }

            var result = report(operations, processDate ?? DateTime.Today);
            if (result != null && !result.Validation.Succeeded)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine, result.Validation.Select(v => v.Description)));
            }
        }
    }
}
