/*
 * Names entitlement units Weeks 0, Days 1, Hours 2; each later name is an alias of one of those,
 * e.g. Yearly is Days.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Days)]
    public enum EntitlementPeriod
    {
        Weeks,
        Days,
        Hours,
        MonthlyOrNegotiated = Weeks,
        Yearly = Days,
        WeeklyOrFortnightly = Hours
    }
}
