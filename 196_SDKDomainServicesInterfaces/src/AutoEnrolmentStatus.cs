using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// None is zero and the default, and it displays as "Not applicable". "Postponed (E)" and
    /// "Postponed (C)" tell the eligible-jobholder and company postponements apart.
    /// </summary>
    [DefaultValue(AutoEnrolmentStatus.None)]
    public enum AutoEnrolmentStatus
    {
        [Description("Not applicable")]
        None,
        [Description("Opt-out")]

        OptOut,
        [Description("Opt-in")]
        OptIn,
        [Description("Auto-enrolled")]
        AutoEnrolled,
        [Description("Postponed (E)")]
        EligibleJobholderPostponed,
        [Description("Postponed (C)")]
        CompanyPostponed,
        [Description("Contractual")]
        ContractuallyEnrolled,
        [Description("Cessation")]
        Cessation,
        [Description("Joined")]
        Joined,
        [Description("Left")]
        Left,
        [Description("Re-enrolled")]
        CyclicallyReEnrolled,
        [Description("Not applicable")]
        NotEnrolled = None,
        [Description("Not applicable")]
        RefusedOrNotApplicable = None,
        [Description("Not applicable")]
        Unavailable = None
    }
}
