/*
 * Defines the director categories used in payroll: three distinct values (0 to 2) carry their
 * display labels in Description. The other names are aliases that share those values and labels,
 * so a value reads back under its base label whatever name set it.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// NonDirector is the zero value, so an unset field reads as a non-director.
    /// </summary>
    [DefaultValue(NonDirector)]
    public enum DirectorStatus
    {
        [Description("Non-Director")]
        NonDirector,

        [Description("Director")]
        Director,

        [Description("Director (Table Method)")]
        DirectorTableMethod,
        [Description("Non-Director")]
        NotSpecified = NonDirector,
        [Description("Non-Director")]
        NotDirector = NonDirector,
        [Description("Non-Director")]
        NotADirector = NonDirector,
        [Description("Non-Director")]
        NotSet = NonDirector,
        [Description("Non-Director")]
        Employee = NonDirector,
        /// <summary>
        /// An earnings-period name maps straight onto a director kind: NormalEarningsPeriod is
        /// Director (1).
        /// </summary>
        [Description("Director")]
        NormalEarningsPeriod = Director,
        [Description("Director")]
        NonExecutiveDirector = Director,
        [Description("Director (Table Method)")]
        YearlyEarningsPeriod = DirectorTableMethod,
        [Description("Director (Table Method)")]
        CompanyDirector = DirectorTableMethod,
        /// <summary>
        /// Pinned to 3, the next value after DirectorTableMethod (2), so this is a fourth distinct
        /// status rather than an alias of an earlier member.
        /// </summary>
        [Description("Not A Fixed Rate Director")]
        NotAFixedRateDirector = 3
    }
}
