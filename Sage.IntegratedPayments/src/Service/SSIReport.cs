/*
 * One row of an SSI report file, located by Filename and RowNumber, carrying account holder
 * details, bank identifiers, account status and opening and closure dates. SSIReportFile groups
 * these rows as ReportRows.
 */
using System;
using System.Runtime.Serialization;
using Sage.IntegratedPayments.Model;

namespace Sage.IntegratedPayments.Service
{
    /// <summary>
    /// Marked DataContract with no DataMember properties, so the data contract serialiser writes
    /// none of its values.
    /// </summary>
    [DataContract]
    public class SSIReport : Model.ISSIReport
    {
        public string Filename { get; set; }

        public int RowNumber { get; set; }

        public DateTime FileDate { get; set; }

        public string Name { get; set; }

        public ISO4217 Currency { get; set; }

        public string SortCode { get; set; }

        public string BIC { get; set; }

		public string ReferenceNumber { get; set; }

		public string AccountNumber { get; set; }

        public string IBAN { get; set; }

        public string BankBranchAddress { get; set; }

        public string DemandDepositAccount { get; set; }

        public string BankInternalAccountNumber { get; set; }

        public string AccountHolderInformation { get; set; }

        public SSIAccountStatus AccountStatus { get; set; }

        public DateTime OpeningDate { get; set; }

        public DateTime? ClosureDate { get; set; }
    }
}
