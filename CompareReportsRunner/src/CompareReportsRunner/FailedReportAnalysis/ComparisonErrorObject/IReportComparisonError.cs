/*
 * Describes one comparison error: the report alias, the section name and the error priority, with
 * GetErrorDetails returning its details as a list of strings.
 */
using System.Collections.Generic;
using CompareReportsRunner.FailedReportAnalysis.BusinessLogic;

namespace CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject
{
    public interface IReportComparisonError
    {
        string ReportAlias { get; set; }
        string SectionName { get; set; }
        ReportErrorPriority ErrorPriority { get; set; }
        List<string> GetErrorDetails();
    }
}
