using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as a number (the Status column of employee loans): 0, 1 and 2 are the only codes written,
    /// and a missing value reads as 0. An open loan is stored as active.
    /// </summary>
    [DefaultValue(Active)]
    public enum LoanStatus
    {
        [Description("Active")]
        NoPaymentPlacedInAbeyance = 0,

        [Description("Paid")]
        PaymentReduced = 1,

        [Description("Written Off")]
        NoPaymentCharge56p24og = 2,

        [Description("Active")]
        Active = NoPaymentPlacedInAbeyance,

        [Description("Active")]
        Open = NoPaymentPlacedInAbeyance,

        [Description("Paid")]
        Paid = PaymentReduced
    }
}
