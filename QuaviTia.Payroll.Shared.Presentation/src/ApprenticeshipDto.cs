/*
 * Apprenticeship data object mapped both ways with the domain Apprenticeship by AutoMapper; the
 * nullable dates let a start or end date be left unset.
 */
using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(Apprenticeship), ReverseMap = true)]
    public class ApprenticeshipDto
    {
        public Guid Id { get; set; }

        [DisplayName ("Apprenticeship start date")]
        public DateTime? StartDate { get; set; }

        [DisplayName("Apprenticeship end date")]
        public DateTime? EndDate { get; set; }
    }
}
