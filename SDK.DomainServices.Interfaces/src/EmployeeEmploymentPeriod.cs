/*
 * Gives the kind of employment term, from Blank (0, empty description) through Permanent and
 * FixedTerm to Temporary (3).
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Blank)]
    public enum EmployeeEmploymentPeriod
    {
        [Description("")]
        Blank,

        [Description("Permanent")]
        Permanent,

        [Description("Fixed term")]
        FixedTerm,

        [Description("Temporary")]
        Temporary
    }
}
