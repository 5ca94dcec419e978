/*
 * Filter choices for employees by exclusion reason. All and NoExclusion come first, then the
 * specific reasons, with implicit values 0 to 6. Each Description attribute holds the display
 * text.
 */
using System.ComponentModel;

namespace AE.UI.ViewModels
{
    public enum ExclusionReasonFilterEnum
    {
        [Description("All")]
        All,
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
        WorkingNoticePeriod
    }
}
