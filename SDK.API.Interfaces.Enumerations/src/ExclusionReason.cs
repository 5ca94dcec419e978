/*
 * Explicit values 0 to 5 fix what each reason stores, whatever the order of declaration; without
 * Serializable or DefaultValue, an unset value is NoExclusion.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{  
  public enum ExclusionReason
  {
    [Description("No Exclusion")]
    NoExclusion      = 0,

    [Description("Director without employment contract")]
    Director         = 1,

    [Description("Non-salaried limited liability partner")]
    LimitedLiabilityPartner = 2,

    [Description("Maximum annual contribution reached")]
    MaximumContributionReached  = 3,

    [Description("Received winding-up lump sum")]
    ReceivedWindingUpLumpsum = 4,

    [Description("Working Notice Period")]
    WorkingNoticePeriod =5
  };
}
