/*
 * DTO for tax parameters, mapped both ways by attribute; SharedProfile also maps it to the domain
 * TaxParameters with full destination-member validation.
 */
using System;

using AutoMapper;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.TaxParameters), ReverseMap = true)]
    public class TaxParametersDto
    {
        public DateTime EndOfTaxYear { get; set; }
        public DateTime ValidFrom { get; set; }
        public double? KCodeRegLim { get; set; }
        public string EmergencyTaxCode { get; set; }
        public double? ScottishBrVariance { get; set; }
        public int? SequenceId { get; set; }
    }
}
