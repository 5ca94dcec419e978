namespace Common.UI
{
    using System.ComponentModel;

    /// <summary>
    /// The enum monthly duration.
    /// </summary>
    public enum MonthlyDuration
    {
        /// <summary>
        /// 0 months
        /// </summary>
        [Description("0 Months")]
        zeroMonths = 0,
        /// <summary>
        /// 1 month
        /// </summary>
        [Description("1 Month")]
        oneMonth = 1,
        /// <summary>
        /// 2 months
        /// </summary>
        [Description("2 Months")]
        twoMonths = 2,
        /// <summary>
        /// 3 months
        /// </summary>
        [Description("3 Months")]
        threeMonths = 3,
    }
}
