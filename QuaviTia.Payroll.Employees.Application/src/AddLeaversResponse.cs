/*
 * A response type that adds nothing to the members of BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddLeaversResponse : BaseResponse
    {
        public AddLeaversResponse(){}
    }
}
