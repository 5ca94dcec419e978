namespace Sage.IntegratedPayments.Service.Model
{
    using System.Runtime.Serialization; 
    using System.ComponentModel;

    /// <summary>
    /// Defines the type of creditor, which informs how to set its payout profile.
    /// </summary>
    public enum CreditorType
    {
        ///<summary>
        /// A standard DDI / DC creditor used for transferring the physical charge.
        ///</summary>
        [EnumMember(Value = "standard"), Description("Standard")]
        Standard,

        ///<summary>
        ///A REFUND DDI / DC creditor used to transfer only the surcharge.
        ///</summary>
        [EnumMember(Value = "refund"), Description("Refund")]
        Refund
    }
}
