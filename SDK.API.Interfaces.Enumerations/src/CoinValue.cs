/*
 * Lists currency denominations from largest to smallest; each integer value is the position in
 * that order, not the amount, which exists only as Description text.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    public enum CoinValue
    {
        /// <summary>
        /// FiftyPounds is 0 and there is no DefaultValue, so an unset value reads as the largest
        /// denomination.
        /// </summary>
        [Description("50.00")]FiftyPounds = 0,
        [Description("20.00")]TwentyPounds = 1,
        [Description("10.00")]TenPounds = 2,
        [Description("5.00")]FivePounds = 3,
        [Description("2.00")]TwoPounds = 4,
        [Description("1.00")]OnePound = 5,
        [Description("0.50")]FiftyPence = 6,
        [Description("0.20")]TwentyPence = 7,
        [Description("0.10")]TenPence = 8,
        [Description("0.05")]FivePence = 9,
        [Description("0.02")]TwoPence = 10,
        [Description("0.01")]OnePence = 11
    }
}
