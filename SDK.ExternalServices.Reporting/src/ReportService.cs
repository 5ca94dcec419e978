/*
 * Adapts an interface-based reporting contract to a PayrollReportingHost and turns each outcome
 * into an integer status, where 1 means success and 0 means a false result or a caught exception.
 * Each public method creates its own host. The preview, run and prepare methods also enable
 * show-error-once before forwarding their arguments with fixed extra flags. RunReport first
 * converts a run option into an export type. ResetReportingErrors is the only method without a
 * catch, so its exceptions reach the caller.
 */
using System;
using CalbeTro.Payroll.Business.Reporting;

namespace SDK.ExternalServices.Reporting
{
    public class ReportService : Interfaces.IReportService, Interfaces.IQueryService
    {
        /// <summary>
        /// Returns 1 when registering the data source completes and 0 if it throws; the exception
        /// itself is discarded.
        /// </summary>
        public int Register()
        {
            try
            {
                new PayrollReportingHost().RegisterDatasource();
            }
            catch
            {
                return 0;
            }
            return 1;
        }

        public void ResetReportingErrors()
        {
            new PayrollReportingHost().ResetErrorAlreadyShown();
        }

        /// <summary>
        /// Preview report.
        /// </summary>
        public int PreviewReport(System.Windows.Forms.IWin32Window parentWindow, string strPath, string strDescription, string strDb, long lUserID, DateTime dtCurrentDate)
        {
            try
            {
                PayrollReportingHost rptHost = new PayrollReportingHost();

                // The host is local and is dropped on return, so this setting lasts only for this
                // one preview.
                rptHost.SetShowErrorOnce(true);

                // The false and true flags and DateTime.MinValue are fixed here, so callers cannot
                // change them.
                bool bSuccess = rptHost.PreviewReport(parentWindow, strPath, strDescription, false, strDb, lUserID, true, dtCurrentDate, DateTime.MinValue);
                return (bSuccess ? 1 : 0);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Run report.
        /// </summary>
        public int RunReport(string strPath, string strOutputPath, Interfaces.reportRunOptions runOption, string strDb, long lUserID, DateTime dtCurrentDate)
        {
            PayrollReportingHost.ReportExportType reportExportType;
            // For example, roPdf maps to PDF. Any value not listed, including an undefined enum
            // value, falls to Printer, which is a different type from the PrinterAll used for
            // roPrint.
            switch (runOption)
            {
                case Interfaces.reportRunOptions.roPrint:
                    reportExportType = PayrollReportingHost.ReportExportType.PrinterAll;
                    break;
                case Interfaces.reportRunOptions.roPdf:
                    reportExportType = PayrollReportingHost.ReportExportType.PDF;
                    break;
                case Interfaces.reportRunOptions.roCSV:
                    reportExportType = PayrollReportingHost.ReportExportType.CSV;
                    break;
                case Interfaces.reportRunOptions.roXML:
                    reportExportType = PayrollReportingHost.ReportExportType.XML;
                    break;
                default:
                    reportExportType = PayrollReportingHost.ReportExportType.Printer;
                    break;
            }

            try
            {
                PayrollReportingHost rptHost = new PayrollReportingHost();

                rptHost.SetShowErrorOnce(true);

                // Passes the same fixed flags and minimum date as PreviewReport, plus
                // strOutputPath.
                bool bSuccess = rptHost.ExportReport(reportExportType, strPath, strOutputPath, false, strDb, lUserID, true, dtCurrentDate, DateTime.MinValue);
                return (bSuccess ? 1 : 0);
            }
            catch
            {
                return 0;
            }
        }

        public int PrepareDataForExternalReport(Interfaces.ReportData dataToPrepare, string strDb, long lUserID, DateTime dtCurrentDate)
        {
            try
            {
                PayrollReportingHost rptHost = new PayrollReportingHost();

                rptHost.SetShowErrorOnce(true);

                // The data mapping runs inside the try, so a failure there also yields 0.
                bool bSuccess = rptHost.PrepareDataForExternalReport(MapReportDataToReportType(dataToPrepare), strDb, lUserID, true, dtCurrentDate);
                return (bSuccess ? 1 : 0);
            }
            catch
            {
                return 0;
            }
        }

        private CalbeTro.Payroll.Business.Reporting.Calculation.ReportData MapReportDataToReportType(Interfaces.ReportData dataToPrepare)
        {
            // P60 is the only data set the calculation side prepares, so every input maps to it.
            return CalbeTro.Payroll.Business.Reporting.Calculation.ReportData.P60;
        }
    }
}
