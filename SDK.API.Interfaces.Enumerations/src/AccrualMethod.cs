/*
 * Lists how often an amount accrues, from calendar month down to hour, each with display text in
 * its Description.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(AccrualMethod.Daily)]
    public enum AccrualMethod
    {
        /// <summary>
        /// DefaultValue marks Daily, yet default(AccrualMethod) and any unset field still hold 0,
        /// which is Monthly.
        /// </summary>
        [Description("Calendar Monthly")] Monthly = 0,
        [Description("Daily")] Daily = 1,
        [Description("Hourly")] Hourly = 2
    }
}
