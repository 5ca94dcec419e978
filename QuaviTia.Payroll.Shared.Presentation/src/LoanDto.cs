/*
 * Holds a loan's identity, description and total for display, mapped both ways to the domain Loan
 * by AutoMapper.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using QuaviTia.Payroll.Domain.Core.Model;

    [AutoMap(typeof(Loan), ReverseMap = true)]
    public class LoanDto
    {
        public Guid Id { get; set; }

        [DisplayName("Description")]
        public string Description { get; set; }

        [DisplayName("Total")]
        public double Total { get; set; }
    }
}
