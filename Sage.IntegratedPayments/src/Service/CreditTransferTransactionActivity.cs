/*
 * Records one status transition of a credit transfer transaction, from FromStatus to ToStatus at
 * ChangeDate, serialised for the SData collection creditTransferTransactionActivities.
 */
using System;
using System.Runtime.Serialization;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Service
{
    [SMECollection ( "creditTransferTransactionActivities" )]
    [DataContract]
    public class CreditTransferTransactionActivity
        : ICreditTransferTransactionActivity {

        [DataMember]
        public CreditTransferTransactionStatus FromStatus { get; set; }

        [DataMember]
        public CreditTransferTransactionStatus ToStatus { get; set; }

        [DataMember]
        public DateTime ChangeDate { get; set; }
    }
}
