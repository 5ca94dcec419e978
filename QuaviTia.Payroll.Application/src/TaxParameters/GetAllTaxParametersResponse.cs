/*
 * Response holding the tax parameters found; the constructor starts TaxParameters as an empty
 * list, which a failed request leaves in place.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetAllTaxParametersResponse : BaseResponse
    {
        public GetAllTaxParametersResponse()
        {
            TaxParameters = new List<Domain.Core.Model.TaxParameters>();
        }
        public List<Domain.Core.Model.TaxParameters> TaxParameters { get; set; }
    }
}
