/*
 * Two status enums whose Description attributes hold the display labels. For example,
 * PreviouslyOptionOutOrLeft shows as "Opted out/left".
 */
using System.ComponentModel;

namespace AECommon.Wrappers
{
    public enum HowJoinedSchemeStatusEnum
    {
        [Description("None")]
        None,
        [Description("Auto enrolled")]
        AutoEnrolled,
        [Description("Opted in")]
        OptedIn,
        [Description("Joined")]
        Joined,
        [Description("Contractual")]
        Contractual
    }
    /// <summary>
    /// None is 0 in both enums. Display text comes from Description, not from the member names.
    /// </summary>
    public enum NotEnrolledStatusEnum
    {
        [Description("None")]
        None,
        [Description("Opted out/left")]
        PreviouslyOptionOutOrLeft,
        [Description("Postponed")]
        Postponed,
        [Description("Neither")]
        Neither
        
    }
}
