/*
 * Holds one P60's figures as a mutable data object: company and employment addresses, employee
 * names, pay and tax amounts, statutory payments, loan deductions, NI contributions and the tax
 * year range. Nothing here validates or defaults a property, so any value not assigned stays null.
 */
using ESSClient.Model;
using System;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects
{
    /// <summary>
    /// Object representing a P60
    /// </summary>
    public class P60 : IUploadInsertItem
    {
        public string PreviousId { get; set; }
        /// <summary>
        /// Implements IUploadInsertItem.Id, which that interface only reads, so assigning it needs
        /// the P60 type.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// These nullable amounts let a missing figure stay null instead of reading as zero.
        /// </summary>
        public decimal? Adoption { get; set; }
        public decimal? Bereavement { get; set; }
        public decimal? Neonatal { get; set; }
        public string CompanyCountry { get; set; }
        public string CompanyLine1 { get; set; }
        public string CompanyLine2 { get; set; }
        public string CompanyLine3 { get; set; }
        public string CompanyLine4 { get; set; }
        public string CompanyLine5 { get; set; }
        public string CompanyName { get; set; }
        public string CompanyPAYE { get; set; }
        public string CompanyPostcode { get; set; }
        public decimal? CurrentEmploymentPay { get; set; }
        public decimal? CurrentEmploymentTaxDeducted { get; set; }
        public string EmployeeForenames { get; set; }
        public string EmployeeSurname { get; set; }
        public string EmploymentCountry { get; set; }
        public string EmploymentLine1 { get; set; }
        public string EmploymentLine2 { get; set; }
        public string EmploymentLine3 { get; set; }
        public string EmploymentLine4 { get; set; }
        public string EmploymentLine5 { get; set; }
        public string EmploymentPAYE { get; set; }
        public string EmploymentPostcode { get; set; }
        public string EmploymentId { get; set; }
        public string FinalTaxCode { get; set; }
        public decimal? Maternity { get; set; }
        /// <summary>
        /// Stays null until assigned because the class creates no empty list, so callers must check
        /// before iterating.
        /// </summary>
        public List<NIContributions> NiContributions { get; set; }
        public string NiNumber { get; set; }
        public decimal? Paternity { get; set; }
        public string PayrollNumber { get; set; }
        public decimal? PostgradLoanDeductions { get; set; }
        public decimal? PreviousEmploymentPay { get; set; }
        public decimal? PreviousEmploymentTaxDeducted { get; set; }
        public string PublishedOn { get; set; }
        public decimal? SharedParental { get; set; }
        public decimal? StudentLoanDeductions { get; set; }
        /// <summary>
        /// Stored as given; nothing here computes it from the current and previous employment
        /// fields.
        /// </summary>
        public decimal? TotalForYearEmploymentPay { get; set; }
        public decimal? TotalForYearEmploymentTaxDeducted { get; set; }
        /// <summary>
        /// The tax years are held as numbers, separate from the PublishedOn string, which is never
        /// parsed here.
        /// </summary>
        public short? YearEnd { get; set; }
        public short? YearStart { get; set; }
    }
}
