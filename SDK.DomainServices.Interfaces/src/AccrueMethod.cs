/*
 * Accrual calculation kinds, with NoAccrual as the default. The second set of names alias values 0
 * to 3, so CalendarMonthly is 3 here while AccrualMethod.CalendarMonthly is 0.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(AccrueMethod.NoAccrual)]
    public enum AccrueMethod
    {
        NoAccrual
        ,PercentageOfGrossAccrual
        ,PercentageOfHolidayableGrossAccrual
        ,AmountAccrual,
        OnFirstPayday = NoAccrual,
        Daily = PercentageOfGrossAccrual,
        Hourly = PercentageOfHolidayableGrossAccrual,
        CalendarMonthly = AmountAccrual,
        None = -1
    }
}
