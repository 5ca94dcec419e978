/*
 * Holds a pension scheme's description and optional start and end dates, mapped both ways to the
 * domain Pension.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using QuaviTia.Payroll.Domain.Core.Model;

    [AutoMap(typeof(Pension), ReverseMap = true)]
    public class PensionDto
    {
        public Guid Id { get; set; }

        [DisplayName("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Both dates are nullable, and nothing here checks that EndDate falls after StartDate.
        /// </summary>
        [DisplayName("Start Date")]
        public DateTime? StartDate { get; set; }

        [DisplayName("End Date")]
        public DateTime? EndDate { get; set; }
    }
}
