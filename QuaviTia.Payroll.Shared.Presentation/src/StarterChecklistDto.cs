/*
 * DTO for a starter checklist, mapped both ways to the domain StarterChecklist by attribute; each
 * DisplayName gives a human-readable label for code that reads DisplayNameAttribute.
 */
using System;

using AutoMapper;

using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.StarterChecklist), ReverseMap = true)]
    public class StarterChecklistDto
    {
        [System.ComponentModel.DisplayName("Student Loan")]
        public Boolean HasStudentLoan { get; set; }
        [System.ComponentModel.DisplayName("Postgraduate Loan")]
        public Boolean HasPostgraduateLoan { get; set; }
        [System.ComponentModel.DisplayName("Id")]
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so an absent start date stays null rather than DateTime.MinValue.
        /// </summary>
        [System.ComponentModel.DisplayName("Start Date")]
        public DateTime? NewEmploymentStartDate { get; set; }
        [System.ComponentModel.DisplayName("Statements")]
        public Statements Statement { get; set; }
        /// <summary>
        /// As a non-nullable enum, it holds the enum's zero value when never set.
        /// </summary>
        [System.ComponentModel.DisplayName("Student Loan Plan Type")]
        public StudentLoanPlanType StudentLoanPlanType { get; set; }
    }
}
