/*
 * Identifies a kind of statutory payment by its short code; the descriptions repeat the member
 * names, and SMP, value 0, is the default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(StatutoryPaymentType.SMP)]
    public enum StatutoryPaymentType
    {
        [Description("SMP")]
        SMP,
        [Description("SAP")]
        SAP,
        [Description("SPP")]
        SPP,
        [Description("SPPA")]
        SPPA
    }
}
