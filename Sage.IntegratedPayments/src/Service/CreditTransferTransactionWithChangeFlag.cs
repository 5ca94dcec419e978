/*
 * Credit transfer transaction with one extra serialised flag saying whether its creditor details
 * have changed.
 */
using System.Runtime.Serialization;

namespace Sage.IntegratedPayments.Service
{
    [DataContract]
    public class CreditTransferTransactionWithChangeFlag : CreditTransferTransaction
    {
        [DataMember]
        public bool CreditorDetailsHaveChanged { get; set; }
    }
}
