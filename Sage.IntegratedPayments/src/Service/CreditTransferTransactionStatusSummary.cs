/*
 * Aggregate counts, total value and oldest date for credit transfer transactions in one status.
 */
namespace Sage.IntegratedPayments.Service {

    using System;
    using Model;

    public class CreditTransferTransactionStatusSummary
        : ICreditTransferTransactionStatusSummary {
        public CreditTransferTransactionStatus Status { get; set; }

        public int TotalCurrent { get; set; }

        public int TotalOnToday { get; set; }

        public decimal TotalCurrentValue { get; set; }

        public int CurrentDebtorsAffected { get; set; }

        public DateTime? CurrentOldest { get; set; }

        /// <summary>
        /// False only when Status is ReceivedByBank or PassedToClearing and CurrentOldest is at
        /// least two hours before now in UTC; a null CurrentOldest makes the lifted comparison
        /// false, so the summary stays valid. For example, PassedToClearing with an oldest item
        /// three hours old gives false.
        /// </summary>
        public bool IsValid {
            get {
                return
                    (
                        Status != CreditTransferTransactionStatus.ReceivedByBank &&
                        Status != CreditTransferTransactionStatus.PassedToClearing
                    ) ||
                    !( CurrentOldest <= DateTime.UtcNow.AddHours ( -2 ) );
            }
        }
    }
}
