/*
 * Holds a pay rate with its frequency and contracted hours with their own frequency, mapped both
 * ways to the domain Salary.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;

    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Common;

    [AutoMap(typeof(Salary), ReverseMap = true)]
    public class SalaryDto
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Every value here is nullable, so an unset rate or hours figure stays null rather than
        /// reading as zero.
        /// </summary>
        [DisplayName("Rate of Pay")]
        public double? Basic { get; set; }

        [DisplayName("Frequency")]
        public SalaryEvery? Frequency { get; set; }

        [DisplayName("Contracted Hours")]
        public double? ContractedHours { get; set; }

        [DisplayName("Contracted Hours Frequency")]
        public SalaryEvery? ContractedHoursFrequency { get; set; }
    }
}
