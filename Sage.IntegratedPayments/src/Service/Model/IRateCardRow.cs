namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// A rate card row
    /// </summary>
    public interface IRateCardRow
    {
        /// <summary>
        /// currency
        /// </summary>
        Sage.IntegratedPayments.Model.ISO4217 Currency { get; set; }

        /// <summary>
        /// effective date
        /// </summary>
        DateTime EffectiveDate { get; set; }

        /// <summary>
        /// sell rate
        /// </summary>
        decimal SellRate { get; set; }

        /// <summary>
        /// cut off time when creating a transaction in this currency
        /// </summary>
        TimeSpan CutoffTime { get; set; }

        /// <summary>
        /// is this currency suppoted by the service?
        /// </summary>
        bool Available { get; set; }
    }
}
