/*
 * Holds a postgraduate loan's start and end dates, priority and protected earnings, mapped both
 * ways to the domain PostGraduateLoan.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using QuaviTia.Payroll.Domain.Core.Model;

    [AutoMap(typeof(PostGraduateLoan), ReverseMap = true)]
    public class PostGraduateLoanDto
    {
        public Guid Id { get; set; }

        [DisplayName("Postgraduate Loan Start Date")]
        public DateTime? StartDate { get; set; }

        [DisplayName("Postgraduate Loan End Date")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Priority is a float while ProtectedEarnings is a double.
        /// </summary>
        [DisplayName("Postgraduate Loan Priority")]
        public float Priority { get; set; }

        [DisplayName("Postgraduate Loan Protected Earnings")]
        public double ProtectedEarnings { get; set; }
    }
}
