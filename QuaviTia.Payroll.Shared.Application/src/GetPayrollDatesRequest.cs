/*
 * Request with no parameters for the tax-year dates derived from the company process date.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetPayrollDatesRequest : IRequest<GetPayrollDatesResponse>
    {
        public GetPayrollDatesRequest()
        {
        }
    }
}
