/*
 * Gives the period contracted hours are counted over, Week 0 to Month 3, with NotSpecified and its
 * alias None both -1 and an empty description.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Month)]
    public enum EmployeeContractedHoursEvery
    {
        [Description("Week")]
        Week,

        [Description("Fortnight")]
        Fortnight,

        [Description("Four Weeks")]
        FourWeeks,

        [Description("Month")]
        Month,
        [Description("")]
        NotSpecified = -1,
        [Description("")]
        None = NotSpecified
    }
}
