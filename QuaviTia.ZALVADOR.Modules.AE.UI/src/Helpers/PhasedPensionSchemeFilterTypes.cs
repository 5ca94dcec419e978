/*
 * Filter choices for phased pension schemes; each Description attribute holds the display text.
 */
using System.ComponentModel;

namespace AE.UI.Helpers
{
    public enum PhasedPensionSchemeFilterTypes
    {
        [Description("All Schemes")]
        All,
        [Description("Changed Schemes")]
        Changed,
        [Description("Unchanged Schemes")]
        Unchanged,
        [Description("Unable to Update")]
        UnableToUpdate
    }
}
