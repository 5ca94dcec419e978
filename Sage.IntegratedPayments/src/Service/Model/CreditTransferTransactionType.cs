/*
 * Classifies a credit transfer transaction as payment, refund or ad hoc; EnumMember sets each
 * member's serialized text and Description its display label.
 */
namespace Sage.IntegratedPayments.Service.Model
{
    using System.Runtime.Serialization;
    using System.ComponentModel;

    public enum CreditTransferTransactionType
    {
        [EnumMember(Value = "payment"), Description("Payment")]
        Payment,
        [EnumMember(Value = "refund"), Description("Refund")]
        Refund,
        [EnumMember(Value = "adhoc"), Description("AdHoc")]
        AdHoc
    }


}
