/*
 * Marks a bank account as primary or secondary. Primary (0) is the declared default.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(BankAccountPriority.Primary)]
    public enum BankAccountPriority
    {
        [Description("Primary")]
        Primary
        ,[Description("Secondary")]
        Secondary
    }
}
