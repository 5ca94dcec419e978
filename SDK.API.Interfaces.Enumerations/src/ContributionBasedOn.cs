/*
 * Chooses whether contributions are worked out on pensionable pay for the previous year or the
 * current year, with previous year as 0 and the default.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(ContributionBasedOn.PensionablePayPreviousYear)]
    public enum ContributionBasedOn
    {
        [Description("Pensionable pay in previous year")]PensionablePayPreviousYear = 0,
        [Description("Pensionable pay in current year")]PensionablePayCurrentYear = 1
    }
}
