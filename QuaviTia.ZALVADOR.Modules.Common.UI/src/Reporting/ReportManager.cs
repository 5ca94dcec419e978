namespace Common.UI.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using Druid.MVVM.WPF.Services;
    using global::Reporting.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// Runs a report over a list of screen items: the report's strategy turns the items into the
    /// employees to select and the additional rows to add to the reporting session, which is
    /// cleared first, and the report then goes to the output asked for. The report runs on the
    /// process date, or today when there is none.
    /// </summary>
    public static class ReportManager
    {
        public static void DoPrint<T>(DateTime? processDate, IAppServiceReporting reportingService,
            IReportStrategyFactory strategyFactory, string reportName, IEnumerable<T> reportItems)
        {
            SendReport(processDate, reportingService, strategyFactory, reportName, ReportFormat.Print, string.Empty, reportItems);
        }

        /// <summary>
        /// Exports to the reporting service's default folder and file name, with the strategy's
        /// header line; a failure is shown through the dialog service.
        /// </summary>
        public static void DoExport<T>(DateTime? processDate, IDialogService dialogService, IAppServiceReporting reportingService,
            IReportStrategyFactory strategyFactory, string reportName, IEnumerable<T> reportItems)
        {
            var result = SendReport(processDate, reportingService, strategyFactory, reportName, ReportFormat.Export, string.Empty, reportItems);
            if (!result.Validation.Succeeded && dialogService != null)
            {
                dialogService.ShowMessage(null, new MessageArgs(MessageTypeEnum.OKOnly, ResourceHelper.GetString("UnexpectedErrorCaption"),
                    string.Join(Environment.NewLine, result.Validation.Select(v => v.Description)), MessageBoxButton.OK));
            }
        }

        /// <summary>
        /// Sends the report to the output the format names. An e-mailed report goes out as a PDF,
        /// so a PDF with no output path is e-mailed; with a path it is saved there. An export with
        /// no output path goes to the default export file.
        /// </summary>
        public static IResult SendReport<T>(DateTime? processDate, IAppServiceReporting reportingService,
            IReportStrategyFactory strategyFactory, string reportName, ReportFormat format, string outputPath, IEnumerable<T> reportItems)
        {
            var operations = reportingService.ReportingOperations;
            var strategy = strategyFactory?.GetReportStrategy(reportName);
            var result = SetReportData(operations, strategy, reportItems);
            if (!result.Validation.Succeeded)
            {
                return result;
            }

            var runDate = processDate ?? DateTime.Today;
            switch (format)
            {
                case ReportFormat.Print:
                    return operations.PrintReport(reportName, runDate);
                case ReportFormat.Email:
                    return operations.EmailReport(reportName, runDate);
                case ReportFormat.Export:
                    if (string.IsNullOrEmpty(outputPath))
                    {
                        outputPath = Path.Combine(operations.GetDefaultOutputFilePath().Data,
                            operations.GetDefaultOutputFileName(Path.GetFileNameWithoutExtension(reportName)).Data);
                    }
                    return operations.ExportReport(reportName, outputPath, strategy?.GetExportHeaders() ?? string.Empty, runDate);
                case ReportFormat.PDF:
                    return string.IsNullOrEmpty(outputPath)
                        ? operations.EmailReport(reportName, runDate)
                        : operations.PdfReport(reportName, outputPath, runDate);
                default:
                    return operations.PreviewReport(reportName, runDate, null, string.Empty);
            }
        }

        /// <summary>
        /// Empties the session's selection and additional rows, then adds the strategy's: no
        /// strategy, or none of either kind, leaves that part empty.
        /// </summary>
        private static IResult SetReportData<T>(IReportingOperations operations, IReportStrategy strategy, IEnumerable<T> reportItems)
        {
            var result = operations.ClearSelectedEmployees(CommandOperation.Execute);
            if (result.Validation.Succeeded)
            {
                result = operations.ClearAdditionalInfo(CommandOperation.Execute);
            }
            if (strategy == null || reportItems == null || !result.Validation.Succeeded)
            {
                return result;
            }

            var references = strategy.GetReferences(reportItems);
            if (references != null && references.Length > 0)
            {
                result = operations.SelectEmployees(CommandOperation.Execute, references);
                if (!result.Validation.Succeeded)
                {
                    return result;
                }
            }

            var additionalData = strategy.GetAdditionalReportData(reportItems);
            if (additionalData != null && additionalData.Count > 0)
            {
                result = operations.AddAdditionalInformation(CommandOperation.Execute, additionalData);
            }
            return result;
        }
    }
}
