using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(ContributionBasedOn.PensionablePayPreviousYear)]
    public enum ContributionBasedOn
    {
        /// <summary>
        /// The descriptions equal the member names. Previous year's pensionable pay is both zero
        /// and the default.
        /// </summary>
        [Description("PensionablePayPreviousYear")]
        PensionablePayPreviousYear,

        [Description("PensionablePayCurrentYear")]
        PensionablePayCurrentYear
    }
}
