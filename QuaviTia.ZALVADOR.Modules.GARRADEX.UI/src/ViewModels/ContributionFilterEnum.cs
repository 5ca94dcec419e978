/*
 * Defines contribution filter choices, each with display text in its Description attribute.
 */
namespace GARRADEX.UI.ViewModels
{
    public enum ContributionFilterEnum
    {
        [System.ComponentModel.Description("All")]
        All,
        [System.ComponentModel.Description("Adjustment")]
        Adjustment,
        /// <summary>
        /// The display text keeps the apostrophe, "APC's", unlike the member name.
        /// </summary>
        [System.ComponentModel.Description("APC's")]
        APCs,
        [System.ComponentModel.Description("Tier")]
        Tier
    }
}
