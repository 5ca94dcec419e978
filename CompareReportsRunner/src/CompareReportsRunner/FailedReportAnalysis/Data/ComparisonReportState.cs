/*
 * Two states for a report; default(ComparisonReportState) is ready, whose value is zero.
 */
namespace CompareReportsRunner.FailedReportAnalysis.Data
{
    public enum ComparisonReportState
    {
        ready, error
    }
}
