/*
 * Request naming the tax year by its end date, plus the process date used to choose among that
 * year's entries.
 */
using System;
using MediatR;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetEmergencyTaxCodeRequest: IRequest<GetEmergencyTaxCodeResponse>
    {
        public DateTime ProcessDate{get; set;}
        public DateTime EndOfTaxYear { get; set; }
    }
}
