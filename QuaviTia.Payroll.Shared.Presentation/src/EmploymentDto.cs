/*
 * Carries one employment between the domain Employment model, two ESS web-service DTOs and the
 * presentation layer. Tax and Week1Basis have no storage of their own: both read and write
 * TaxCodeHistory, keyed by StartDate. Their setters create the list when it is null, then update
 * the entry for StartDate or add one, so StartDate should be set before either setter runs.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using AutoMapper;
    using AutoMapper.Configuration.Annotations;

    using Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Services.WebServices.Interfaces.Dto;

    /// <summary>
    /// ReverseMap makes AutoMapper build maps in both directions for each of the three listed
    /// types.
    /// </summary>
    [AutoMap(typeof(Employment), ReverseMap = true)]
    [AutoMap(typeof(EssEmploymentDto), ReverseMap = true)]
    [AutoMap(typeof(EssEmploymentServiceDto), ReverseMap = true)]
    public class EmploymentDto
    {
        [DisplayName("Id")]
        public Guid Id { get; set; }

        [DisplayName("Works Number")]
        public string WorksNumber { get; set; }

        [DisplayName("Job Title")]
        public string JobTitle { get; set; }

        [DisplayName("Employment Start Date")]
        public DateTime? StartDate { get; set; }

        [DisplayName("Employment End Date")]
        public DateTime? EndDate { get; set; }

        [DisplayName("Status")]
        public string Status { get; set; }

        [DisplayName("Tax Code")]
        public string Tax
        {
            get
            {
                // First choice is the entry whose TaxCodeDate equals StartDate exactly, time
                // included; with a null StartDate this comparison is never true.
                var result = this.TaxCodeHistory
                    ?.FirstOrDefault(tch => tch.TaxCodeDate == this.StartDate)
                    ?.TaxCode;
                if (result == null)
                {
                    // Fallback, also taken when the matched entry has a null TaxCode: the
                    // latest-dated entry. With entries dated D1 < D2, a StartDate of D1 gives the
                    // D1 code, and no StartDate gives the D2 code.
                    result = this.TaxCodeHistory
                        ?.OrderByDescending(tch => tch.TaxCodeDate)
                        ?.FirstOrDefault()
                        ?.TaxCode;
                    if (result == null)
                    {
                        // An absent or empty history yields an empty string, never null.
                        result = string.Empty;
                    }
                }
                return result;
            }
            set
            {
                if (this.TaxCodeHistory == null)
                {
                    this.TaxCodeHistory = new List<TaxCodeHistoryDto>();
                }

                // Compares only the date part of TaxCodeDate; without a StartDate, the entry dated
                // DateTime.MinValue is used instead.
                var taxCodeItem = this.TaxCodeHistory.FirstOrDefault(
                    tch => (this.StartDate.HasValue
                        ? tch.TaxCodeDate.Date == this.StartDate
                        : (tch.TaxCodeDate.Date == DateTime.MinValue)));

                if (taxCodeItem != null)
                {
                    // Case is ignored, so a value differing only in case leaves the stored text
                    // unchanged.
                    if (String.Compare(taxCodeItem.TaxCode, value, StringComparison.InvariantCultureIgnoreCase) != 0)
                    {
                        taxCodeItem.TaxCode = value;
                    }
                }
                else
                {
                    // The week 1 flag comes from the Week1Basis getter, which still reads the old
                    // history (latest entry, or false when empty) because this entry is not added
                    // yet.
                    this.TaxCodeHistory.Add(new TaxCodeHistoryDto
                        {
                            TaxCode = value,
                            TaxCodeDate =  this.StartDate ?? DateTime.MinValue,
                            Wk1BasisFlag = this.Week1Basis
                        }
                    );
                }
            }
        }

        [DisplayName("Week 1 Basis")]
        public bool Week1Basis
        {
            get
            {
                // Same lookup order as Tax: exact StartDate entry, then latest-dated entry, then
                // false.
                return this.TaxCodeHistory?.FirstOrDefault(tch => 
                    (tch.TaxCodeDate == this.StartDate))?.Wk1BasisFlag
                        ?? this.TaxCodeHistory?.OrderByDescending(tch => tch.TaxCodeDate)?.FirstOrDefault()?.Wk1BasisFlag
                            ?? false;
            }

            set
            {
                if (this.TaxCodeHistory == null)
                {
                    this.TaxCodeHistory = new List<TaxCodeHistoryDto>();
                }
                var taxCodeItem = this.TaxCodeHistory.FirstOrDefault(tch =>
                    (this.StartDate.HasValue
                        ? tch.TaxCodeDate.Date == this.StartDate
                        : (tch.TaxCodeDate.Date == DateTime.MinValue)));

                if (taxCodeItem != null)
                {
                    taxCodeItem.Wk1BasisFlag = value;
                }
                else
                {
                    // The copied tax code comes from the Tax getter, so it is the latest history
                    // code or an empty string; setting Tax and then Week1Basis adds one entry and
                    // then updates it.
                    this.TaxCodeHistory.Add(new TaxCodeHistoryDto
                        {
                            TaxCode = this.Tax,
                            TaxCodeDate = this.StartDate ?? DateTime.MinValue,
                            Wk1BasisFlag = value
                        }
                    );
                }
            }
        }

        [DisplayName("Current")]
        public bool IsCurrent { get; set; }

        [DisplayName("On Hold")]
        public bool IsOnHold { get; set; }

        [DisplayName("Access Rights")]
        public short? Sensitivity { get; set; }

        [DisplayName("Payment Method")]
        public EmployeePaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// NullSubstitute makes AutoMapper use Monthly when the source value is null.
        /// </summary>
        [DisplayName("Payment Frequency")]
        [NullSubstitute(EmployeePaymentPeriod.Monthly)]
        public EmployeePaymentPeriod PaymentFrequency { get; set; }

        [DisplayName("Salary")]
        public SalaryDto Salary { get; set; }

        [DisplayName("RTI Id")]
        public string RtiId { get; set; }

        [DisplayName("Assessed Minimum Wage")]
        public bool AssessedMinimumWage { get; set; }

        [DisplayName("Right To Work")]
        public RightToWorkConfirmStatus? RightToWork { get; set; }

        [DisplayName("Directorship Start Date")]
        public DateTime? DirectorshipStartDate { get; set; }

        [DisplayName("Director Status")]
        public DirectorStatus DirectorStatus { get; set; }

        [DisplayName("Services")]
        public ICollection<ServiceType> HasServices { get; set; }

        [DisplayName("Welfare To Work")]
        public bool? WelfareToWork { get; set; }

        [DisplayName("Pensions")]
        public PensionDto[] Pensions { get; set; }

        [DisplayName("Department")]
        public DepartmentDto Department { get; set; }

        [DisplayName("Starters Checklist")]
        public StarterChecklistDto StarterChecklist { get; set; }

        [DisplayName("P45")]
        public P45Dto P45 { get; set; }

        public StartingWorkForm StartingWorkForm { get; set; }
        /// <summary>
        /// May stay null until a Tax or Week1Basis setter runs or a mapper fills it.
        /// </summary>
        public ICollection<TaxCodeHistoryDto> TaxCodeHistory { get; set; }
    }
}
