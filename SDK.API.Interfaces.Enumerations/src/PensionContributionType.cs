using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The API form of the domain enum of the same name: the same members, values and
    /// descriptions, since the app services map between the two by member name.
    /// </summary>
    [DefaultValue(Percentage)]
    public enum PensionContributionType
    {
        [Description("Percentage")]
        Percentage = 0,

        [Description("Amount")]
        Amount = 1,

        [Description("Amount")]
        AbsoluteAmount = Amount,

        [Description("Amount")]
        FixedMoney = Amount,

        [Description("Flat Rate")]
        FlatRate = 2,

        [Description("Calculated")]
        Calculated = 3,

        [Description("Unknown")]
        Unknown = 4
    }
}
