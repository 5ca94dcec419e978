namespace Sage.IntegratedPayments.Model
{
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Whether the account a settlement instruction report row describes is open or closed.
    /// </summary>
    public enum SSIAccountStatus
    {
        [EnumMember(Value = "open"), Description("Open")]
        Open,

        [EnumMember(Value = "closed"), Description("Closed")]
        Closed
    }
}
