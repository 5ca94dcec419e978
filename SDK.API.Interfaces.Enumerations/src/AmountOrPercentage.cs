/*
 * Marks a figure as a fixed amount or a percentage; Amount is 0, so an unset value and the
 * DefaultValue attribute both give Amount.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(AmountOrPercentage.Amount)]
    public enum AmountOrPercentage
    {
        [Description("Amount")] Amount = 0,
        [Description("Percentage")] Percentage = 1
    }
}
