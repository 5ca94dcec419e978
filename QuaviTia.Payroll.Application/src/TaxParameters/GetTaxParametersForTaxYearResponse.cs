/*
 * Response holding one tax year's tax parameters; TaxParameters starts as an empty list, which
 * stays in place when the request fails.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetTaxParametersForTaxYearResponse : BaseResponse
    {
        public GetTaxParametersForTaxYearResponse()
        {
            TaxParameters = new List<Domain.Core.Model.TaxParameters>();
        }
        public List<Domain.Core.Model.TaxParameters> TaxParameters { get; set; }
    }
}
