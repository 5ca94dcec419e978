/*
 * Request for the tax parameters of the tax year ending on EndOfTaxYear.
 */
using System;
using MediatR;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetTaxParametersForTaxYearRequest : IRequest<GetTaxParametersForTaxYearResponse>
    {
        public DateTime EndOfTaxYear { get; set; }
    }
}
