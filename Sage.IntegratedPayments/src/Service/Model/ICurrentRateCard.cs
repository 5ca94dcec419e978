namespace Sage.IntegratedPayments.Service.Model
{
    /// <summary>
    /// current rate card object (xml)
    /// </summary>
    public interface ICurrentRateCard
    {
        /// <summary>
        /// Service availability state that applies to all rows of this card.
        /// </summary>
        IRateCardState State { get; }
        /// <summary>
        /// One row per currency; the array can be empty.
        /// </summary>
        IRateCardRow[] Rates { get; }
    }
}
