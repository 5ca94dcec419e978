/*
 * Plain data holders for a claim submission: its period, totals, bank and contact details, and a
 * list of per-employee claims. Apart from the computed full name, they carry no logic.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.JRS.Domain.Model
{
    public class ClaimSubmission
    {
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public int NumberOfEmployees { get; set; }
        public double? TotalClaimable { get; set; }
        public double? FurloughClaim { get; set; }
        public double? EmployersNI { get; set; }
        public double? EmployersPension { get; set; }
        public string SubmissionID { get; set; }
        /// <summary>
        /// This list is not initialised, so it is null until it is assigned, and callers must check
        /// it before iterating.
        /// </summary>
        public List<EmployeeClaim> Employees { get; set; }

        public string BankAccountNumber { get; set; }
        public string BankSortCode { get; set; }
        public string BankHoldersName { get; set; }
        public string BankHoldersAddress { get; set; }
        public string BankBuildingSocietyRollNumber { get; set; }
        public string ContactName { get; set; }
        public string ContactNumber { get; set; }
    }

    public class EmployeeClaim
    {
        public string Forename { get; set; }
        public string Surname { get; set; }
        /// <summary>
        /// The name is rebuilt on each read. A null part becomes empty, so a Forename of null with
        /// a Surname of "Smith" gives " Smith".
        /// </summary>
        public string FullName => Forename + " " + Surname;
        public string NiNumber { get; set; }
        public DateTime? EmployeeDateFrom { get; set; }
        public DateTime? EmployeeDateTo { get; set; }
        public double? HmrcFundedAmount { get; set; }
        public double? EmployerFundedAmount { get; set; }
        public int Reference { get; set; }
        public double? NormalHours { get; set; }
        public double? ActualHours { get; set; }

        public string PayrollId { get; set; }
    }
}
