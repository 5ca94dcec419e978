/*
 * Bank account validation state. Unknown (0) is the default and shares its value and description
 * with NotSpecified.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(BankAccountStatus.Unknown)]
    public enum BankAccountStatus
    {
        [Description("Unknown")]
        Unknown,
        [Description("Not validated by SIPS")]
        NotValidated,
        [Description("Validated by SIPS")]
        Validated,
        [Description("Unknown")]
        NotSpecified = Unknown
    }
}
