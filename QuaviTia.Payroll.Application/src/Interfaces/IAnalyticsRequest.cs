/*
 * Marks a request that can report the analytics events it should raise.
 */
namespace QuaviTia.Payroll.Application.Interfaces
{
    public interface IAnalyticsRequest
    {
        AnalyticsEventInfo[] GetAnalyticsEventInfo();
    }
}
