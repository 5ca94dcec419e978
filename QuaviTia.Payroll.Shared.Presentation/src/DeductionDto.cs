/*
 * Deduction line data object mapped both ways with the domain Deduction by AutoMapper. Hours, Rate
 * and Total are separate doubles, and nothing here works out Total from Hours and Rate.
 */
using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(Deduction), ReverseMap = true)]
    public class DeductionDto
    {
        public Guid Id { get; set; }

        [DisplayName("Description")]
        public string Description { get; set; }

        [DisplayName("Hours")]
        public double Hours { get; set; }

        [DisplayName("Rate")]
        public double Rate { get; set; }

        [DisplayName("Total")]
        public double Total { get; set; }
    }
}
