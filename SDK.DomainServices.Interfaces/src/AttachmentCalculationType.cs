using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Defines how an attachment should be calculated
    /// </summary>
    [DefaultValue(AttachmentCalculationType.Amount)]
    public enum AttachmentCalculationType
    {
        /// <summary>
        /// These are the same members and values as AmountOrPercentage, but the two are separate
        /// types.
        /// </summary>
        [Description("Amount")]
        Amount
        , [Description("Percentage")]
        Percentage
    }
}
