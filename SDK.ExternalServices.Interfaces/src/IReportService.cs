using System;
using System.Windows.Forms;

namespace SDK.ExternalServices.Interfaces
{
    /// <summary>
    /// Payroll reporting for app services: register the report data source, preview, run and
    /// export reports, and prepare the data that external reports read. Every call returns 1 for
    /// success and 0 for failure.
    /// </summary>
    public interface IReportService : IQueryService
    {
        int Register();

        void ResetReportingErrors();

        int PreviewReport(IWin32Window parentWindow, string strPath, string strDescription, string strDb, long lUserID, DateTime dtCurrentDate);

        int RunReport(string strPath, string strOutputPath, reportRunOptions runOption, string strDb, long lUserID, DateTime dtCurrentDate);

        int PrepareDataForExternalReport(ReportData dataToPrepare, string strDb, long lUserID, DateTime dtCurrentDate);
    }

    /// <summary>
    /// Where a report run sends its output.
    /// </summary>
    public enum reportRunOptions
    {
        roPrint,
        roPdf,
        roCSV,
        roXML,
        roExport,
        roEmail,
        roXLSDirect
    }

    /// <summary>
    /// The data sets an external report can have prepared. P60 is 0, so a caller passing 0 asks
    /// for the P60 data.
    /// </summary>
    public enum ReportData
    {
        P60 = 0
    }
}
