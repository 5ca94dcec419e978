/*
 * Holds a cache key string as a const, so calling assemblies compile its value in directly.
 */
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    public static class Constants
    {
        public static class Cache
        {
            public const string EmployeesWatermarkCacheKey = "Employees";
        }
    }
}
