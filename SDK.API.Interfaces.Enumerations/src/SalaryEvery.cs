/*
 * Names the period a salary figure covers, with display text for each member.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// DefaultValue is only metadata: it names Month, which is 3, but default(SalaryEvery) is Week,
    /// the 0 member.
    /// </summary>
    [Serializable, DefaultValue(SalaryEvery.Month)]
    public enum SalaryEvery
    {
        [Description("Week")]
        Week,
        [Description("Fortnight")]
        TwoWeeks,
        [Description("Four Weeks")]
        FourWeeks,
        [Description("Month")]
        Month,
        [Description("Year")]
        Year
    }
}
