/*
 * Says whether a variance is a fixed amount or a percentage; NA is -1, so default(VarianceType) is
 * Fixed.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable]
    public enum VarianceType
    {
        [Description("Fixed Amount")]
        Fixed,
        [Description("Percentage")]
        Percentage,
        [Description("N/A")]
        NA = -1
    }
}
