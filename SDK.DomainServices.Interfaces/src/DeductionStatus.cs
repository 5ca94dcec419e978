/*
 * Classifies a deduction as variable, fixed, global, unknown or continuing; the explicit 3 and 4
 * match the positions those members would take anyway.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Variable)]
    public enum DeductionStatus
    {
        [Description("Variable")]
        Variable,

        [Description("Fixed")]
        Fixed,

        [Description("Global")]
        Global,
        [Description("Unknown")]
        Unknown = 3,
        [Description("Continuing")]
        Continuing = 4
    }
}
