using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The API form of the domain enum of the same name: the same members, values and
    /// descriptions, since the app services map between the two by member name.
    /// </summary>
    public enum PensionTypes
    {
        [Description("Other")]
        Other,
        [Description("COMP")]
        Comp,
        [Description("COSR")]
        Cosr,
        [Description("CISR")]
        Cisr,
        [Description("COMB")]
        Comb,
        [Description("GPP")]
        Gpp,
        [Description("PPP")]
        Ppp,
        [Description("Stakeholder")]
        Stakeholder,
        [Description("Tiered GARRADEX")]
        TieredGARRADEX,
        [Description("Master Trust")]
        [EnumMember(Value = @"Master Trust")]
        MasterTrust,
        [Description("")]
        NotSpecified = -1,
        [Description("GPP")]
        GroupPersonalPension = Gpp,
        [Description("Occupational")]
        Occupational = 10,
        [Description("Partnership Pension")]
        PartnershipPension = 11,
        [Description("RIAS")]
        RIAS = 12,
        [Description("Non-RIAS")]
        NonRIAS = 13,
        [Description("Non-qualifying (established)")]
        NonQualifyingEstablished = 14,
        [Description("Non-qualifying AVC")]
        NonQualifyingAVC = 15,
        [Description("Simple")]
        Simple = 16,
        [Description("Non-qualifying (established)")]
        NonQualifying = NonQualifyingEstablished,
        [Description("Third party")]
        ThirdParty = 17
    }
}
