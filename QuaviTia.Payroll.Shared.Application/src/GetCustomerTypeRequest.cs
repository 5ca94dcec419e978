/*
 * Request with no parameters for the customer type held in the session licence.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetCustomerTypeRequest : IRequest<GetCustomerTypeResponse>
    {
        public GetCustomerTypeRequest() { }
    }
}
