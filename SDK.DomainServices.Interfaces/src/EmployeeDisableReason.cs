/*
 * Holds the reasons an employee record is disabled as bit flags, so several can be ORed into one
 * value, with alias names reusing the same bits.
 */
using System;
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// NotDisabled is 1 rather than 0, so 0 has no name here and NotDisabled can be combined with
    /// other reasons: NotDisabled | Leaver is 17, for which HasFlag(NotDisabled) is still true.
    /// </summary>
    [Flags]
    [DefaultValue(NotDisabled)]
    public enum EmployeeDisableReason
    {
        [Description("Not disabled")]
        NotDisabled = 1,

        [Description("Employee is less than 16 years old")]
        LessThanSixteen = 2,

        [Description("Employee is a Non UK Worker")]
        NonUKWorker = 4,

        [Description("Employee has already been updated for the pay reference period")]
        PreviouslyUpdated = 8,

        [Description("Employee is a Leaver")]
        Leaver = 16,

        [Description("Employee is on Trade Dispute")]
        OnTradeDispute = 32,

        [Description("Employee is over 75 years old")]
        OverSeventyFive = 64,

        // The names the auto-enrolment services (Autoenrolment.DomainServices) give the reasons
        // above.
        [Description("Not disabled")]
        Ok = NotDisabled,
        /// <summary>
        /// Each alias equals the reason it repeats, so Active == NotDisabled is true and a switch
        /// can't have cases for both names.
        /// </summary>
        [Description("Not disabled")]
        Active = NotDisabled,
        [Description("Not disabled")]
        DisabledNotByMember = NotDisabled,
        [Description("Employee is less than 16 years old")]
        TooYoung = LessThanSixteen,
        [Description("Employee has already been updated for the pay reference period")]
        NoAction = PreviouslyUpdated,
        [Description("Employee is a Leaver")]
        PastEmploymentEndDate = Leaver,
        [Description("Employee is on Trade Dispute")]
        UnPaidLeave = OnTradeDispute,
        [Description("Employee is over 75 years old")]
        PastRetirement = OverSeventyFive,
    }
}
