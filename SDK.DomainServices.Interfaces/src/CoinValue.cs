/*
 * Cash denominations ranked from FiftyPounds (0) to OnePence (11), so the integer is a position,
 * not an amount: TwentyPence is 7 while its description is "0.20".
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    public enum CoinValue
    {
        [Description("50.00")]
        FiftyPounds
        ,[Description("20.00")]
        TwentyPounds
        ,[Description("10.00")]
        TenPounds
        ,[Description("5.00")]
        FivePounds
        ,[Description("2.00")]
        TwoPounds
        ,[Description("1.00")]
        OnePound
        ,[Description("0.50")]
        FiftyPence
        ,[Description("0.20")]
        TwentyPence
        ,[Description("0.10")]
        TenPence
        ,[Description("0.05")]
        FivePence
        ,[Description("0.02")]
        TwoPence
        ,[Description("0.01")]
        OnePence,
        /// <summary>
        /// None is -1, below the ranked range.
        /// </summary>
        [Description("0.00")]
        None = -1
    }
}
