/*
 * Gives pay frequency: FourWeekly 0, Fortnightly 1, Weekly 2, Monthly 3, Unknown 4, Annually 5,
 * then aliases that reuse those values.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Monthly)]
    public enum EmployeePaymentPeriod
    {
        [Description("Four Weekly")]
        FourWeekly,

        [Description("Fortnightly")]
        Fortnightly,

        [Description("Weekly")]
        Weekly,

        [Description("Monthly")]
        Monthly,

        [Description("Unknown")]
        Unknown,

        [Description("Annually")]
        Annually,
        /// <summary>
        /// Unknown sits between Monthly and Annually, so ordering by value doesn't order by period
        /// length; aliases such as Yearly and Single equal Annually, 5.
        /// </summary>
        [Description("Unknown")]
        NotSpecified = Unknown,
        [Description("Annually")]
        Annual = Annually,
        [Description("Four Weekly")]
        Forthly = FourWeekly,
        [Description("Fortnightly")]
        FortnightlyB = Fortnightly,
        [Description("Four Weekly")]
        LunarMonthlyA = FourWeekly,
        [Description("Annually")]
        Yearly = Annually,
        [Description("Annually")]
        Single = Annually
    }
}
