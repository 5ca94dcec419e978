/*
 * Validation states, each with a Description; Unknown is zero, so unset fields read as Unknown.
 */
#region

using System.ComponentModel;

#endregion

namespace Payments.AppServices.Interfaces
{
    public enum ValidationStatus
    {
        [Description("Unknown")] Unknown, //likely to be New Records

        [Description("Not validated")] NotValidated,

        [Description("Validated")] Validated
    }
}
