/*
 * A response type that adds nothing to the members of BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadLeaverStatusToServiceResponse : BaseResponse
    {
        public UploadLeaverStatusToServiceResponse()
        {
        }
    }
}
