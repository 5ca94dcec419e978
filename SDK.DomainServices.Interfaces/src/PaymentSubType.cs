using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as a number by a plain cast; a missing value reads as OnlinePayment. None (and Unknown)
    /// is the column default 0.
    /// </summary>
    [DefaultValue(None)]
    public enum PaymentSubType
    {
        [Description("None")]
        None = 0,

        [Description("Unknown")]
        Unknown = None,

        [Description("Pay Deduction")]
        PayDeduction = 1,

        [Description("Non-Pay Deduction")]
        NonPayDeduction = 2,

        [Description("Occupational Pension Or Retirement Annuities")]
        OccupationalPensionOrRetirementAnnuities = 3,

        [Description("SSP or SMP")]
        SSPorSMP = 4,

        [Description("Statutory Parental Bereavement Pay")]
        StatutoryParentalBereavementPay = 5,

        [Description("Student Loan Repayments Plan Type 1, 2 Or 4")]
        StudentLoanRepaymentsPlanType1Type2Or4 = 6,

        [Description("Online Payment")]
        OnlinePayment = 7
    }
}
