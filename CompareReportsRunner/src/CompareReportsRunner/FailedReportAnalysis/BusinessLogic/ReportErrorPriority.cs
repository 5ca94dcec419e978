/*
 * Three error priorities with explicit, non-sequential values: Red 0, Green 2, Amber 8.
 */
namespace CompareReportsRunner.FailedReportAnalysis.BusinessLogic
{
    public enum ReportErrorPriority
    {
        Red = 0,
        Amber = 8,
        Green = 2
    } 
}
