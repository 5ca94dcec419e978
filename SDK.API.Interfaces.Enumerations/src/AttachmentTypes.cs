/*
 * Names the kinds of attachment order that can be taken from earnings, each with the display text
 * given in its Description.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// No member has value 0, so default(AttachmentTypes) or an unset field holds an unnamed value;
    /// DefaultValue marks Priority (1), but it is only metadata and does not change that.
    /// </summary>
    [System.Serializable]
    [DefaultValue(AttachmentTypes.Priority)]
    public enum AttachmentTypes
    {
        /// <summary>
        /// Values run from 1 to 16 with no gaps, so each stored integer in that range maps to
        /// exactly one member.
        /// </summary>
        [Description("1971 Priority")] Priority = 1,
        [Description("Child Support")] ChildSupport = 2,
        [Description("Deduction of Earnings Order")] DeductionOfEarningsOrder = 3,
        [Description("1971 Non-Priority")] NonPriority = 4,
        [Description("Pre 92 Community Charge")] Pre92CommunityCharge = 5,
        [Description("Post 92 Community Charge")] Post92CommunityCharge = 6,
        [Description("Council Tax")] CouncilTax = 7,
        [Description("Earnings Arrest")] EarningsArrest = 8,
        [Description("Current Maintenance Arrest")] CurrentMaintenanceArrest = 9,
        [Description("Conjoined Arrestment Order")] ConjoinedArrestmentOrder = 10,
        [Description("Income Support Deduction Notice")] IncomeSupportDeductionNotice = 11,
        [Description("Fines Enforcement")] FinesEnforcement = 12,
        [Description("Earnings Arrest (2006)")] EarningsArrest2006 = 13,
        [Description("Child Support (2012)")] ChildSupport2012 = 14,
        /// <summary>
        /// These two members differ only in rate, normal and higher, and keep the separate values
        /// 15 and 16.
        /// </summary>
        [Description("Normal Rate DEA")] NormalRateDirectEarningsAttachment = 15,
        [Description("Higher Rate DEA")] HigherRateDirectEarningsAttachment = 16
    }
}
