/*
 * DTO for veteran details, mapped both ways to the domain Veteran; the civilian employment date is
 * nullable and may stay unset.
 */
using AutoMapper;

using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.Veteran), ReverseMap = true)]
    public class VeteranDto
    {
        public Guid Id { get; set; }
        [System.ComponentModel.DisplayName("First Day of Civilian Employment")]
        public DateTime? FirstDayOfCivilianEmployment { get; set; }
    }
}
