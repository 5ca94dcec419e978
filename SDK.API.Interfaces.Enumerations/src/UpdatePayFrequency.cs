/*
 * Selects which pay frequencies an update applies to, any number at once.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// Each member is a distinct bit, so Weekly | Monthly is 4 + 8 = 12, and None, 0, means no bit
    /// is set.
    /// </summary>
    [Serializable, Flags]
    public enum UpdatePayFrequency
    {
        [Description("None")]
        None = 0,
        [Description("Four Weekly")]
        FourWeekly = 1,
        [Description("Fortnightly")]
        Fortnightly = 2,
        [Description("Weekly")]
        Weekly = 4,
        [Description("Monthly")]
        Monthly = 8,
        [Description("Annually")]
        Annually = 16
    }
}
