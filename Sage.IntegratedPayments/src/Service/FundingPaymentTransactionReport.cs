/*
 * Serializable report of one funding payment, exposed through the fundingPaymentTransactionReports
 * collection attribute. It carries the value date, currency, amount, debtor bank account ID and
 * reference. It also holds timestamps, the end-to-end identifier, the funding party and bank
 * details.
 */
namespace Sage.IntegratedPayments.Service
{
   using System;
   using System.Runtime.Serialization;
   using Sage.Framework.SData;
   using Sage.IntegratedPayments.Service.Model;

   [SMECollection("fundingPaymentTransactionReports")]
   [DataContract]
   public class FundingPaymentTransactionReport : IFundingPaymentTransactionReport
   {
      [DataMember]
      public DateTime ValueDate { get; set; }
      [DataMember]
      public string Currency { get; set; }
      [DataMember]
      public decimal Amount { get; set; }
      [DataMember]
      public Guid DebtorBankAccountId { get; set; }
      [DataMember]
      public string Reference { get; set; }
      [DataMember]
      public DateTime Updated { get; set; }
      [DataMember]
      public DateTime Published { get; set; }
      [DataMember]
      public string EndToEndIdentifier { get; set; }
      [DataMember]
      public string FundingParty { get; set; }
      /// <summary>
      /// ModelExtensions.ToContract does not copy AccountNumber or SortCode, so converted reports
      /// leave both null.
      /// </summary>
      [DataMember]
      public string AccountNumber { get; set; }
      [DataMember]
      public string SortCode { get; set; }
   }
}
