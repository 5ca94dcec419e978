namespace Sage.IntegratedPayments.Service.Model
{
    using System;
    /// <summary>
    /// Summary of all transactions per status
    /// </summary>
    public interface ICreditTransferTransactionStatusSummary
    {
        /// <summary>
        /// The status that all the totals in this summary are grouped under.
        /// </summary>
        CreditTransferTransactionStatus Status { get; set; }

        /// <summary>
        /// Count of transactions currently in this status.
        /// </summary>
        int TotalCurrent { get; set; }

        /// <summary>
        /// Count of transactions in this status on today's date.
        /// </summary>
        int TotalOnToday { get; set; }

        /// <summary>
        /// Summed value of the transactions counted in TotalCurrent.
        /// </summary>
        decimal TotalCurrentValue { get; set; }

        /// <summary>
        /// number of creditors affecting this status
        /// </summary>
        int CurrentDebtorsAffected { get; set; }

        /// <summary>
        /// oldest date to nearest day for any transaction
        /// </summary>
        DateTime? CurrentOldest { get; set; }
    }
}
