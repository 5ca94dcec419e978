/*
 * Holds one row of an SSI report file, as carried in ISSIReportFile.ReportRows: source file, date
 * and row number, then the account's name, currency, bank identifiers, holder details, status and
 * dates.
 */
namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    public interface ISSIReport
    {
        string Filename { get; set; }

        /// <summary>
        /// line number in original file
        /// </summary>
        int RowNumber { get; set; }

        DateTime FileDate { get; set; }
        string Name { get; set; }
        Sage.IntegratedPayments.Model.ISO4217 Currency { get; set; }
        string SortCode { get; set; }
        string BIC { get; set; }
        string ReferenceNumber { get; set; }
        string AccountNumber { get; set; }
        string IBAN { get; set; }
        string BankBranchAddress { get; set; }
        string DemandDepositAccount { get; set; }
        string BankInternalAccountNumber { get; set; }
        string AccountHolderInformation { get; set; }
        Sage.IntegratedPayments.Model.SSIAccountStatus AccountStatus { get; set; }
        DateTime OpeningDate { get; set; }
        /// <summary>
        /// Nullable, unlike OpeningDate, so an account that has not been closed has no date here.
        /// </summary>
        DateTime? ClosureDate { get; set; }
    }
}
