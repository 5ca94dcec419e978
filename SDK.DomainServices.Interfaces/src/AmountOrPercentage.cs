using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Defines whether a value is an amount or a percentage of something
    /// </summary>
    [DefaultValue(AmountOrPercentage.Amount)]
    public enum AmountOrPercentage
    {
        /// <summary>
        /// These are the same members and values as AttachmentCalculationType, but the two are
        /// separate types.
        /// </summary>
        [Description("Amount")]
        Amount
        , [Description("Percentage")]
        Percentage,
        [Description("Percentage")]
        DestinationPercentage = Percentage
    }
}
