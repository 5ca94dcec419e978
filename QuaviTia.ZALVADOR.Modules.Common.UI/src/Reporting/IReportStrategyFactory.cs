/*
 * Looks up the report strategy to use for a given report name.
 */
namespace Common.UI.Reporting
{
    public interface IReportStrategyFactory
    {
        IReportStrategy GetReportStrategy(string reportName);
    }
}
