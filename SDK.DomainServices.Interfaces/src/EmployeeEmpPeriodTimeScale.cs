/*
 * Names the unit an employment period is measured in; the default Blank, value 0, carries a null
 * description rather than an empty string.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Blank)]
    public enum EmployeeEmpPeriodTimeScale
    {
        [Description(null)]
        Blank,

        [Description("Days")]
        Days,

        [Description("Weeks")]
        Weeks,

        [Description("Months")]
        Months,

        [Description("Years")]
        Years
    }
}
