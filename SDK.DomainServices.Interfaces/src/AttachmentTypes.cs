/*
 * Enumerates the kinds of attachment order a deduction can be made under, each with display text
 * in a Description attribute. Values run from 1 to 29 with no gaps, and no two members share a
 * value or a description, so each value maps to exactly one name and one text. Members up to
 * HigherRateDirectEarningsAttachment take their numbers from their position. The rest have fixed
 * numbers.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// The default is Priority at value 1 rather than zero, because no member holds zero.
    /// </summary>
    [DefaultValue(AttachmentTypes.Priority)]
    public enum AttachmentTypes
    {

        /// <summary>
        /// Numbering starts at 1, so 0 is not a member, and both default(AttachmentTypes) and a
        /// failed GetValueFromDescription give an undefined value. Later members follow on, for
        /// example ChildSupport is 2 and CouncilTax is 7, so inserting a member renumbers
        /// everything after it.
        /// </summary>
        [Description("1971 Priority")]
        Priority = 1

        , [Description("Child Support")]
        ChildSupport

        , [Description("Deduction of Earnings Order")]
        DeductionOfEarningsOrder

        , [Description("1971 Non-Priority")]
        NonPriority

        , [Description("Pre 92 Community Charge")]
        Pre92CommunityCharge

        , [Description("Post 92 Community Charge")]
        Post92CommunityCharge

        , [Description("Council Tax")]
        CouncilTax

        , [Description("Earnings Arrest")]
        EarningsArrest

        , [Description("Current Maintenance Arrest")]
        CurrentMaintenanceArrest

        , [Description("Conjoined Arrestment Order")]
        ConjoinedArrestmentOrder

        , [Description("Income Support Deduction Notice")]
        IncomeSupportDeductionNotice

        , [Description("Fines Enforcement")]
        FinesEnforcement

        , [Description("Earnings Arrest (2006)")]
        EarningsArrest2006

        , [Description("Child Support (2012)")]
        ChildSupport2012

        , [Description("Normal Rate DEA")]
        NormalRateDirectEarningsAttachment

        , [Description("Higher Rate DEA")]
        HigherRateDirectEarningsAttachment,
        /// <summary>
        /// Explicit numbering starts here at 17, one past HigherRateDirectEarningsAttachment's
        /// implicit 16, so there is no gap. A member inserted anywhere above this line would push
        /// HigherRateDirectEarningsAttachment to 17, and it would then share that value with
        /// AttachmentOrder.
        /// </summary>
        [Description("Attachment Order")]
        AttachmentOrder = 17,
        [Description("Other Designated")]
        OtherDesignated = 18,
        [Description("Other")]
        Other = 19,
        [Description("Trade Union Benefit Fund")]
        TradeUnionBenefitFund = 20,
        [Description("Student Loan PGL Plan 1")]
        StudentLoanPGLPlan1 = 21,
        [Description("Family Court Order")]
        FamilyCourtOrder = 22,
        [Description("DEA CSA For Divorce")]
        DEA_CSA_For_Divorce = 23,
        [Description("High Court Writ Or Warrant of Arrestment")]
        HighCourtWritOrWarrantofArrestment = 24,
        [Description("Welsh Writ Or Warrant Of Arrestment")]
        WelshWritOrWarrantOfArrestment = 25,
        [Description("Local Authority Council Tax")]
        LocalAuthorityCouncilTax = 26,
        [Description("Asset Seizure And Sale Order")]
        AssetSeizureAndSaleOrder = 27,
        [Description("Fines Attachment Order")]
        FinesAttachmentOrder = 28,
        /// <summary>
        /// EqualInstalments at 29 is the highest value, so 30 is the first number no member uses.
        /// </summary>
        [Description("Equal Instalments")]
        EqualInstalments = 29
    }
}
