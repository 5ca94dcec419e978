/*
 * Response for adding starters; it carries only what BaseResponse provides.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddStartersResponse : BaseResponse
    {
        public AddStartersResponse()
        {

        }
    }
}
