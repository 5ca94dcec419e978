/*
 * Carries one claim submission between the presentation layer and the domain: report and period
 * dates, claim totals, employee claims, bank details and contact details. ClaimSubmissionProfile
 * copies it to and from ClaimSubmission.
 */
using System;
using System.Collections.Generic;
using System.Windows.Interop;

namespace QuaviTia.Payroll.JRS.Presentation
{
    public class ClaimSubmissionDTO
    {
        public DateTime ReportDate { get; set; }

        public string PreviewCaption { get; set; }

        public IWin32Window ParentWindow { get; set; }

        public string OutputFile { get; set; }

        public string Headers { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public int NumberOfEmployees { get; set; }

        /// <summary>
        /// Amounts are nullable doubles, so a missing total stays null rather than defaulting to
        /// zero.
        /// </summary>
        public double? TotalClaimable { get; set; }

        public double? FurloughClaim { get; set; }

        public double? EmployersNI { get; set; }

        public double? EmployersPension { get; set; }

        public string SubmissionID { get; set; }

        /// <summary>
        /// Null until assigned, because nothing in this class creates the list.
        /// </summary>
        public List<EmployeeClaimDTO> Employees { get; set; }

        public string BankAccountNumber { get; set; }

        public string BankSortCode { get; set; }

        public string BankHoldersName { get; set; }

        public string BankHoldersAddress { get; set; }

        public string BankBuildingSocietyRollNumber { get; set; }

        public string ContactName { get; set; }

        public string ContactNumber { get; set; }
    }
}
