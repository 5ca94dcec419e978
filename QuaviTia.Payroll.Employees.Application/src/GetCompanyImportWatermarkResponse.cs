/*
 * Response carrying company watermarks. Data starts as an empty list, so it is non-null unless
 * something assigns null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetCompanyImportWatermarkResponse: BaseResponse
    {
        public GetCompanyImportWatermarkResponse()
        {
            Data = new List<CompanyWatermark>();
        }

        public IList<CompanyWatermark> Data { get; set; }
    }
}
