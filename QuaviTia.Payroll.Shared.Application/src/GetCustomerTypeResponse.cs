/*
 * Carries the customer type found by GetCustomerTypeHandler.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetCustomerTypeResponse : BaseResponse
    {
        public CustomerType CustomerType { get; set; }
    }
}
