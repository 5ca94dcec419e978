/*
 * Account kind, defaulting to BankAccount (0). NotSpecified is -1 rather than an alias of a real
 * member.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(BankAccountType.BankAccount)]
    public enum BankAccountType
    {
        [Description("Bank Account")]
        BankAccount
        ,[Description("Building Society Account")]
        BuildingSocietyAccount,
        [Description("")]
        NotSpecified = -1
    }
}
