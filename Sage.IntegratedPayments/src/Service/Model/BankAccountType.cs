/*
 * Lists the kinds of bank account. Each member's EnumMember value is its serialized name, and its
 * Description is a display label.
 */
namespace Sage.IntegratedPayments.Service.Model
{
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// The kind of account a bank account is.
    /// </summary>
    public enum BankAccountType
    {
        /// <summary>
        /// As the first member, Undefined is the enum's zero default.
        /// </summary>
        [EnumMember(Value = "undefined"), Description("Undefined")]
        Undefined,

        [EnumMember(Value = "current"), Description("Current")]
        Current,

        [EnumMember(Value = "savings"), Description("Savings")]
        Savings,

        [EnumMember(Value = "buildingSociety"), Description("Building society")]
        BuildingSociety
    }
}
