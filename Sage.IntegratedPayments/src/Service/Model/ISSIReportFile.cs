namespace Sage.IntegratedPayments.Service.Model
{
    using System;
    /// <summary>
    /// Basic SSI Report containing the rows
    /// </summary>
    public interface ISSIReportFile
    {
        /// <summary>
        /// Report file header; ReportRows holds its rows, each repeating its Filename.
        /// </summary>
        string Name { get; set; }
        DateTime Date { get; set; }
        ISSIReport[] ReportRows { get; set; }
    }
}
