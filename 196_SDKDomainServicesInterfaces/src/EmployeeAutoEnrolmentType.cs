using System.ComponentModel;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// AutoEnrolled is the zero value and the declared default.
    /// </summary>
    [DefaultValue(AutoEnrolled)]
    public enum EmployeeAutoEnrolmentType
    {
        [Description("AutoEnrolled")]
        AutoEnrolled,

        [Description("Opted In")]
        OptIn,

        [Description("Opted Out")]
        OptOut,

        [Description("Cyclically Re-enrolled")]
        CyclicallyReenrolled,
    }
}
