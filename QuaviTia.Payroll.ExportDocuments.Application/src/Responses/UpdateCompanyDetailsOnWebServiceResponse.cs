/*
 * Response to updating company details on the web service; adds nothing to BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class UpdateCompanyDetailsOnWebServiceResponse : BaseResponse
    {
    }
}
