/*
 * Lists the bank account details a property's pattern can apply to. Each member carries the
 * camel-case text it is serialized as, through EnumMember, and a readable label, through
 * Description.
 */
namespace Sage.IntegratedPayments.Service
{
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// The bank account detail a BankAccountProperty's pattern applies to.
    /// </summary>
    public enum BankAccountPropertyType
    {
        [EnumMember(Value = "accountNumber"), Description("Account number")]
        AccountNumber,

        [EnumMember(Value = "sortCode"), Description("Sort code")]
        SortCode,

        [EnumMember(Value = "bic"), Description("BIC")]
        BIC,

        [EnumMember(Value = "iban"), Description("IBAN")]
        IBAN,

        [EnumMember(Value = "nationalBankId"), Description("National bank id")]
        NationalBankId,

        [EnumMember(Value = "rollNumber"), Description("Roll number")]
        RollNumber
    }
}
