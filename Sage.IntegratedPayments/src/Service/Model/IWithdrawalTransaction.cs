namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Data retrieved for interface into withdrawals from a client account, forming
    /// part of controls
    /// </summary>
    public interface IWithdrawalTransaction
    {
        /// <summary>
        /// Null when no transaction date is known; DebtorId is null when the withdrawal is unlinked
        /// to a debtor.
        /// </summary>
        DateTime? TransactionDate { get; }
        string AccountNumber { get; }
        string SortCode { get; }
        decimal Amount { get; }
        Guid? DebtorId { get; }
        Sage.IntegratedPayments.Model.ISO4217 Currency { get; }
    }
}
