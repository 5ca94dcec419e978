using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as text in the percentage/fixed flag columns of schemes and employee pensions. Anything
    /// other than the Percentage text reads back as an amount, so AbsoluteAmount and FixedMoney are the
    /// same stored value as Amount.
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
