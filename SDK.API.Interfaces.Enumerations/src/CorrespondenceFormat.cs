/*
 * Picks how correspondence is sent; None is 2 rather than 0, so an unset value is Print, not None.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(CorrespondenceFormat.Print)]
    public enum CorrespondenceFormat
    {
        [Description("Print")] Print = 0,
        [Description("Email")] Email = 1,
        /// <summary>
        /// No format chosen yet.
        /// </summary>
        [Description("None")] None = 2,
        /// <summary>
        /// Letter is an alias with Print's value 0, so Letter == Print, and which of the two names
        /// ToString shows for 0 is not fixed.
        /// </summary>
        [Description("Print")] Letter = Print
    }
}
