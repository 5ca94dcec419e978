/*
 * Persistent withdrawal transaction in the SData collection withdrawalTransactions, holding amount
 * and currency, the account number and sort code as text, and an optional debtor id and
 * transaction date.
 */
using System;
using System.Runtime.Serialization;
using Sage.Framework;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Model;

namespace Sage.IntegratedPayments.Service
{
    [DataContract]
    [SMECollection ( "withdrawalTransactions" )]
    public class WithdrawalTransaction : PersistentObject, Model.IWithdrawalTransaction
    {
        /// <summary>
        /// Nullable, so a transaction can exist with no debtor, whereas
        /// WithdrawalInstruction.DebtorId is a non-nullable Guid.
        /// </summary>
        [DataMember]
        public Guid? DebtorId { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public string AccountNumber { get; set; }

        [DataMember]
        public string SortCode { get; set; }

        [DataMember]
        public DateTime? TransactionDate { get; set; }

        [DataMember]
        public ISO4217 Currency { get; set; }
    }
}
