/*
 * Holds one payment line of a payslip, with description, hours, rate and total, mapped both ways
 * to the domain Payment.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using QuaviTia.Payroll.Domain.Core.Model;

    [AutoMap(typeof(Payment), ReverseMap = true)]
    public class PaymentDto
    {
        public Guid Id { get; set; }

        [DisplayName("Description")]
        public string Description { get; set; }

        [DisplayName("Hours")]
        public double Hours { get; set; }

        [DisplayName("Rate")]
        public double Rate { get; set; }

        /// <summary>
        /// Total is stored as given; nothing here computes it from Hours times Rate.
        /// </summary>
        [DisplayName("Total")]
        public double Total { get; set; }
    }
}
