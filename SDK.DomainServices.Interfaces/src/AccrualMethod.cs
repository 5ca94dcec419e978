/*
 * Accrual basis, with Daily (1) as the default. Monthly (0) is described as "Calendar Monthly" and
 * is also named CalendarMonthly.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(AccrualMethod.Daily)]
	public enum AccrualMethod
    {
        [Description("Calendar Monthly")]
        Monthly
        , [Description("Daily")]
        Daily
        , [Description("Hourly")]
        Hourly,
        [Description("Calendar Monthly")]
        CalendarMonthly = Monthly
    }
}
