using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as a number (sgtbl_EmployeePersonal.PayStatus, history rows) by a plain cast, so the
    /// values are the stored codes: 0 is paid as normal, 1 on hold, 2 trade dispute, 3 no pay. Several
    /// names stand for one code, as the readers of each area name them.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum PayStatus
    {
        [Description("Not Specified")]
        NotSpecified = 0,

        [Description("Not Receiving Pay")]
        NotReceivingPay = 1,

        [Description("Small Employer")]
        SmallEmployer = 2,

        [Description("Reduced Rate")]
        ReducedRate = 3,

        [Description("Live")]
        Live = NotSpecified,

        [Description("On Hold")]
        OnHold = NotReceivingPay,

        [Description("On Hold")]
        Hold = NotReceivingPay,

        [Description("Subject")]
        Subject = NotReceivingPay,

        [Description("Lapsed NP38")]
        LapsedNP38 = SmallEmployer,

        [Description("Lapsed NP56")]
        LapsedNP56 = ReducedRate,

        [Description("Not Payable")]
        NotPayable = ReducedRate,

        [Description("Held (RTI)")]
        HeldRTI = 4,

        [Description("Not Processed")]
        NotProcessed = 5,

        [Description("Resume Or Joining Date")]
        ResumeOrJoiningDate = 6
    }
}
