/*
 * Disability data object mapped both ways with the domain Disability by AutoMapper, holding its Id
 * and a disability registration number.
 */
using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(Disability), ReverseMap = true)]
    public class DisabilityDto
    {
        [DisplayName("Id")]
        public Guid Id { get; set; }

        [DisplayName("Disability Registration Number")]
        public string DisabilityRegistrationNumber { get; set; }
    }
}
