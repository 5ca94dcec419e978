/*
 * Models one P60 for online publishing. It holds company and employment addresses and PAYE
 * references, and splits pay and tax into previous, current and whole-year figures. It also
 * carries statutory payment totals, loan deductions and a list of NI contributions. It has no
 * JsonPropertyName attributes, so its JSON field names follow whatever serializer options are in
 * use; OnlineP60s groups these records into a batch.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class OnlineP60
    {
        /// <summary>
        /// Id and PreviousId are plain strings; nothing here checks their format or whether they
        /// differ.
        /// </summary>
        public string Id { get; set; }

        public string PreviousId { get; set; }

        public Guid CompanyId { get; set; }

        public Guid EmploymentId { get; set; }

        public int Reference { get; set; }

        public ExportDocumentPublishStatus Status { get; set; }

        public double? Adoption { get; set; }

        public double? Bereavement { get; set; }

        public double? Neonatal { get; set; }

        public string CompanyCountry { get; set; }

        public string CompanyLine1 { get; set; }

        public string CompanyLine2 { get; set; }

        public string CompanyLine3 { get; set; }

        public string CompanyLine4 { get; set; }

        public string CompanyLine5 { get; set; }

        public string CompanyName { get; set; }

        public string CompanyPAYE { get; set; }

        public string CompanyPostcode { get; set; }

        public double? CurrentEmploymentPay { get; set; }

        public double? CurrentEmploymentTaxDeducted { get; set; }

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
        public string FinalTaxCode { get; set; }
        public double? Maternity { get; set; }
        /// <summary>
        /// Not initialised, so it is null until assigned; set it or check for null before
        /// iterating.
        /// </summary>
        public ICollection<OnlineP60NIContribution> NiContributions { get; set; }
        public string NiNumber { get; set; }
        public double? Paternity { get; set; }
        public string PayrollNumber { get; set; }
        public double? PostgradLoanDeductions { get; set; }
        public double? PreviousEmploymentPay { get; set; }
        public double? PreviousEmploymentTaxDeducted { get; set; }
        /// <summary>
        /// PublishedOn and TaxYearId are strings, so this type enforces no date or year format.
        /// </summary>
        public string PublishedOn { get; set; }
        public double? SharedParental { get; set; }
        public double? StudentLoanDeductions { get; set; }
        public double? TotalForYearEmploymentPay { get; set; }
        public double? TotalForYearEmploymentTaxDeducted { get; set; }
        /// <summary>
        /// YearStart and YearEnd are nullable shorts and are not checked against each other or
        /// against TaxYearId.
        /// </summary>
        public short? YearStart { get; set; }
        public short? YearEnd { get; set; }
        public string TaxYearId { get; set; }
    }
}
