/*
 * Carries no data; sending it through MediatR fetches every claim submission.
 */
using MediatR;
using QuaviTia.Payroll.JRS.Application.Responses;

namespace QuaviTia.Payroll.JRS.Application.Requests
{
    public class GetClaimSubmissionRequest: IRequest<GetClaimSubmissionResponse>
    {
    }
}
