namespace Sage.IntegratedPayments.Service.Model
{
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// The outcome of validating a bank account's details.
    /// </summary>
    public enum BankAccountStatus
    {
        [EnumMember(Value = "unknown"), Description("Unknown")]
        Unknown,

        [EnumMember(Value = "valid"), Description("Valid")]
        Valid,

        [EnumMember(Value = "failed"), Description("Failed")]
        Failed
    }
}
