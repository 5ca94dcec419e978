/*
 * Persistent withdrawal instruction in the SData collection withdrawalInstructions, holding an
 * amount for a debtor and the account referenced by AccountNumberId; both references are Guids.
 */
using System;
using System.Runtime.Serialization;
using Sage.Framework;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Service
{
    [DataContract]
    [SMECollection("withdrawalInstructions")]
    public class WithdrawalInstruction : PersistentObject, IWithdrawalInstruction
    {
        [DataMember]
        public Guid DebtorId { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public Guid AccountNumberId { get; set; }
    }
}
