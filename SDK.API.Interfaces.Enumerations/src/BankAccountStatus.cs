/*
 * Records whether an account has been validated, with Unknown as 0, so an unset value reads as
 * Unknown rather than as either outcome.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(BankAccountStatus.Unknown)]
    public enum BankAccountStatus
    {
        [Description("Unknown")] Unknown = 0,
        [Description("Not validated by SIPS")] NotValidated = 1,
        [Description("Validated by SIPS")] Validated = 2
    }
}
