/*
 * Holds the operation name and record count passed to EndPerformanceLogging.
 */
namespace Reporting.AppServices.Interfaces
{
    public class PerformanceMetrics
    {
        public string Operation { get; set; }
        public int RecordCount { get; set; }
    }
}
