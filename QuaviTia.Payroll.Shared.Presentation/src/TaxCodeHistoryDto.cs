/*
 * DTO for one tax code history entry; unlike TaxCodeDto, it keeps the TaxCode casing as given.
 */
using System;

using AutoMapper;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.TaxCodeHistory), ReverseMap = true)]
    public class TaxCodeHistoryDto
    {
        public DateTime TaxCodeDate { get; set; }

        public String TaxCode { get; set; }

        public Boolean Wk1BasisFlag { get; set; }
    }
}
