/*
 * Each exclusion reason has a display description, and several alias names share the NoExclusion
 * value.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// NoExclusion is the zero value and the default. The descriptions give fuller wording than the
    /// member names.
    /// </summary>
    [DefaultValue(NoExclusion)]
    public enum ExclusionReason
    {
        [Description("No Exclusion")]
        NoExclusion,

        [Description("Director without employment contract")]
        Director,

        [Description("Non-salaried limited liability partner")]
        LimitedLiabilityPartner,

        [Description("Maximum annual contribution reached")]
        MaximumContributionReached,

        [Description("Received winding-up lump sum")]
        ReceivedWindingUpLumpsum,

        [Description("Working Notice Period")]
        WorkingNoticePeriod,
        /// <summary>
        /// Each alias is set to NoExclusion, so it equals 0, and turning 0 back into a name may
        /// give any of these names.
        /// </summary>
        [Description("No Exclusion")]
        NotApplicable = NoExclusion,
        [Description("No Exclusion")]
        NonExcluded = NoExclusion,
        /// <summary>
        /// Set to 6 so it follows WorkingNoticePeriod, which is 5 counting from NoExclusion at 0,
        /// and is a separate reason rather than an alias.
        /// </summary>
        [Description("Simple exclusion")]
        Simple = 6,
        [Description("No Exclusion")]
        None = NoExclusion,
        [Description("No Exclusion")]
        NotSpecified = NoExclusion
    }
}
