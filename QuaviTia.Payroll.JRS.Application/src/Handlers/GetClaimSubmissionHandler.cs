/*
 * Answers a GetClaimSubmissionRequest through MediatR by loading every claim submission from the
 * injected repository into a response list. A null request or any exception thrown while loading
 * ends with Succeeded false and a message added, so no exception reaches the caller.
 */
using MediatR;
using QuaviTia.Payroll.JRS.Application.Requests;
using QuaviTia.Payroll.JRS.Application.Responses;
using QuaviTia.Payroll.JRS.Domain.Interfaces;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.JRS.Application.Handlers
{
    public class GetClaimSubmissionHandler : IRequestHandler<GetClaimSubmissionRequest, GetClaimSubmissionResponse>
    {
        private readonly IClaimSubmissionRepository _claimSubmissionRepository;

        public GetClaimSubmissionHandler(IClaimSubmissionRepository claimSubmissionRepository)
        {
            _claimSubmissionRepository = claimSubmissionRepository;
        }

        public async Task<GetClaimSubmissionResponse> Handle(GetClaimSubmissionRequest request, CancellationToken cancellationToken)
        {
            var response = new GetClaimSubmissionResponse();

            if (request == null)
            {
                response.Succeeded = false;
                response.Messages?.Add($"Request is null or Reference is invalid");
                return response;
            }

            try
            {
                // The request has no fields, so nothing filters this read.
                var result = await _claimSubmissionRepository.GetAllAsync();
                response.ClaimSubmissions = result.ToList();
                response.Succeeded = result != null;
            }
            catch (System.Exception ex)
            {
                // The exception's message is returned in the response rather than rethrown;
                // Messages?.Add skips it when Messages is null.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
