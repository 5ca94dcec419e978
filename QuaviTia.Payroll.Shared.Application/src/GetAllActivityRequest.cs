/*
 * Request with no parameters for the full list of activity rows.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetAllActivityRequest : IRequest<GetAllActivityResponse>
    {
        public GetAllActivityRequest()
        {
        }
    }
}
