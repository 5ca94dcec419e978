/*
 * Declares two calls: one starts the comparison process, and one outputs errors for a given file
 * location.
 */
namespace CompareReportsRunner.FailedReportAnalysis.BusinessLogic
{
    public interface IReportComparisonUserInterface
    {
        void InitiateCompareProcess();
        void OutPutErrors(string fileLocation);
    }   
}
