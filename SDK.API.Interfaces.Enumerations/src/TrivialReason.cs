/*
 * Gives the reason a pension lump sum is paid, or NoReason, value 0, the default; the descriptions
 * spell out each abbreviated name.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(TrivialReason.NoReason)]
    public enum TrivialReason
    {
        [Description("No Reason")]
        NoReason,
        [Description("Trivial Commutation Lump Sum")]
        TCLS,
        [Description("Personal Pension Scheme Lump Sum")]
        PersonalPenSchemeLS,
        [Description("Public Service Pension Scheme Lump Sum")]
        PublicPenSchemeLS
    }
}
