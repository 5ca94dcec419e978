/*
 * Ranks an account as primary or secondary; Primary is 0, so an unset value reads as Primary.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(BankAccountPriority.Primary)]
    public enum BankAccountPriority
    {
        [Description("Primary")] Primary = 0,
        [Description("Secondary")] Secondary = 1
    }
}
