using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// None is 0, matching both DefaultValue and the CLR default.
    /// </summary>
    [System.Serializable]
    [DefaultValue(AutoEnrolmentStatus.None)]
    public enum AutoEnrolmentStatus
    {
        [Description("-")] None = 0,
        [Description("Opt-out")] OptOut = 1,
        [Description("Opt-in")] OptIn = 2,
        [Description("Auto-enrolled")] AutoEnrolled = 3,
        /// <summary>
        /// Both postponement labels read Postponed, and only the bracketed letter separates them.
        /// </summary>
        [Description("Postponed (E)")] EligibleJobholderPostponed = 4,
        [Description("Postponed (C)")] CompanyPostponed = 5,
        [Description("Contractual")] ContractuallyEnrolled = 6,
        [Description("Cessation")] Cessation = 7,
        [Description("Joined")] Joined = 8,
        [Description("Left")] Left = 9,
        [Description("Re-enrolled")] CyclicallyReEnrolled = 10
    }
}
