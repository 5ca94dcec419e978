/*
 * Picks Year or Period as the reference; Year, value 0, is the default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(WeeksPriorTo.Year)]
    public enum WeeksPriorTo
    {
        Year,
        Period
    }
}
