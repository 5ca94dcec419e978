/*
 * DTO for a student loan, mapped both ways to the domain StudentLoan by attribute; every field
 * except Id and the plan type is nullable, so an unset value stays null.
 */
using AutoMapper;

using QuaviTia.Payroll.Common;

using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.StudentLoan), ReverseMap = true)]
    public class StudentLoanDto
    {
        public Guid Id { get; set; }
        [System.ComponentModel.DisplayName("Student Loan: Start Date")]
        public DateTime? StartDate { get; set; }
        [System.ComponentModel.DisplayName("Student Loan: End Date")]
        public DateTime? EndDate { get; set; }
        [System.ComponentModel.DisplayName("Student Loan: Priority")]
        public short? Priority { get; set; }
        [System.ComponentModel.DisplayName("Student Loan: Protected Earnings")]
        public double? ProtectedEarnings { get; set; }
        /// <summary>
        /// Not nullable: an unset plan type takes the enum's zero value rather than null.
        /// </summary>
        [System.ComponentModel.DisplayName("Student Loan: Plan Type")]
        public StudentLoanPlanType PlanTypes { get; set; }
    }
}
