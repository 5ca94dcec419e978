/*
 * Declares read-only settings for implementations to supply: a database location string, a
 * nullable security clearance and six boolean access flags.
 */
namespace QuaviTia.Payroll.Employees.HR.Persistence.ImportCache
{
    public interface IHrImportCacheConfig
    {
        string DatabaseLocation { get; }

        int? SecurityClearance { get; }

        bool AccessLower { get; }

        bool AccessWeekly { get; }

        bool AccessFort { get; }

        bool AccessFour { get; }

        bool AccessMonthly { get; }

        bool AccessAnnually { get; }
    }
}
