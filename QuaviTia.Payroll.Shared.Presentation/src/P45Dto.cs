/*
 * Carries P45 details from a previous employment, mapped both ways to the domain P45, with
 * DisplayName labels for presentation. Loan flags, plan type, previous tax code and previous week
 * 1 setting are independent plain values, and nothing here checks that they agree with one
 * another.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using Common;
    using QuaviTia.Payroll.Domain.Core.Model;

    [AutoMap(typeof(P45), ReverseMap = true)]
    public class P45Dto
    {
        [DisplayName("Id")]
        public Guid Id { get; set; }

        [DisplayName("Student Loan")]
        public bool HasStudentLoan { get; set; }

        [DisplayName("Postgraduate Loan")]
        public bool HasPostgraduateLoan { get; set; }

        [DisplayName("Start Date")]
        public DateTime? NewEmploymentStartDate { get; set; }

        [DisplayName("Statements")]
        public Statements Statement { get; set; }

        [DisplayName("Student Loan Plan Type")]
        public StudentLoanPlanType StudentLoanPlanType { get; set; }

        /// <summary>
        /// Gross and tax figures are stored as double and are not derived from any other member.
        /// </summary>
        [DisplayName("P45 Gross")]
        public double P45Gross { get; set; }

        [DisplayName("P45 Tax")]
        public double P45Tax { get; set; }

        [DisplayName("Previous Employment End Date")]
        public DateTime? PreviousEmploymentEndDate { get; set; }

        [DisplayName("Previous Employment Tax Code")]
        public string PreviousEmploymentTaxCode { get; set; }

        [DisplayName("Previous Employment Tax District")]
        public string PreviousEmploymentTaxDistrict { get; set; }

        [DisplayName("Previous Employment Tax Reference")]
        public string PreviousEmploymentTaxReference { get; set; }

        [DisplayName("Previous Employment Week 1 Basis")]
        public bool PreviousEmploymentWeek1Basis { get; set; }

        /// <summary>
        /// Unlike every other member except Id's peers with labels, EndOfTaxYear carries no
        /// DisplayName label.
        /// </summary>
        public DateTime? EndOfTaxYear { get; set; }
    }
}
