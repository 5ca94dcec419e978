/*
 * DTO for an initial tax code, mapped both ways to InitialTaxCodeContext by attribute.
 */
using AutoMapper;

using QuaviTia.Payroll.Common;

using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.InitialTaxCodeContext), ReverseMap = true)]
    public class TaxCodeDto
    {
        private String _taxCode;

        public String TaxCode
        {
            get { return _taxCode; }
            // Upper-cases on every assignment, AutoMapper writes included, so "1257l" reads back
            // as "1257L"; null stays null through the ?. operator.
            set { _taxCode = value?.ToUpper(); }
        }

        public Boolean NonCumulativeBasis { get; set; }
        public Statements? Statement { get; set; }
    }
}
