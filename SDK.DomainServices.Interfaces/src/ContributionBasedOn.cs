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
        PensionablePayCurrentYear,
        /// <summary>
        /// No basis chosen (before the 2022 contribution structure): the column's default 0, which
        /// tiers and employees written before the basis existed hold.
        /// </summary>
        [Description("PensionablePayPreviousYear")]
        NotSet = PensionablePayPreviousYear
    }
}
