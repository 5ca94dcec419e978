/*
 * Defines the All, Incomplete and Complete choices for filtering by AE status, with display text
 * in Description attributes.
 */
namespace AE.HillValley.ViewModels.OrganiseData
{
    using System.ComponentModel;

    /// <summary>
    /// AE Status filters.
    /// </summary>
    public enum AEStatusFilterEnum
    {
        [Description("All")]
        All,
        [Description("Incomplete")]
        Incomplete,
        [Description("Complete")]
        Complete
    }
}
