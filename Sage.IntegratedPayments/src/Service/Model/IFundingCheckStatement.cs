namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Extended FundingCheckStatement information defined for the SData datasource
    /// </summary>
    public interface IFundingCheckStatement
    {
        /// <summary>
        /// Amount is decimal and may hold fractional values; DebtorId is null when unmatched.
        /// </summary>
        DateTime DateReceived { get; }
        string AccountNumber { get; }
        string SortCode { get; }
        decimal Amount { get; }
        Guid? DebtorId { get; }
    }
}
