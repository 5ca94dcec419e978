/*
 * Tells a bank account from a building society account; BankAccount is 0 and is also the marked
 * default.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(BankAccountType.BankAccount)]
    public enum BankAccountType
    {
        [Description("Bank Account")] BankAccount = 0,
        [Description("Building Society Account")] BuildingSocietyAccount = 1
    }
}
