/*
 * Fetches claim submissions for the presentation layer. GetClaimSubmissionsAsync opens a unit of
 * work and sends a GetClaimSubmissionRequest through its mediator. It then maps the returned
 * domain submissions to ClaimSubmissionDTO with the injected mapper. Failures while sending or
 * mapping come back as a failed Result instead of being thrown.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.JRS.Application.Requests;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.JRS.Presentation
{
    public interface IJRSController : IBaseController
    {
        Task<Common.IResult<List<ClaimSubmissionDTO>>> GetClaimSubmissionsAsync();
    }

    public class JRSController : IJRSController
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWorkProvider _unitOfWorkProvider;

        public JRSController(IMapper mapper, IUnitOfWorkProvider unitOfWorkProvider)
        {
            _mapper = mapper;
            _unitOfWorkProvider = unitOfWorkProvider;
        }

        public async Task<IResult<List<ClaimSubmissionDTO>>> GetClaimSubmissionsAsync()
        {
            // Start() runs outside the try, so an exception from it does reach the caller.
            using (var unitOfWork = _unitOfWorkProvider.Start())
            {
                var response = new GetClaimSubmissionRequest();

                try
                {
                    // Succeeded and Messages pass through from the handler's response unchanged.
                    // Data is mapped even when Succeeded is false.
                    var result = await unitOfWork.Mediator.Send(response);

                    return new Common.Result<List<ClaimSubmissionDTO>>
                    {
                        Succeeded = result.Succeeded,
                        Messages = result.Messages,
                        Data = _mapper.Map<List<ClaimSubmissionDTO>>(result.ClaimSubmissions),
                    };
                }
                catch (Exception ex)
                {
                    // Data is left unset here, so callers must check Succeeded before reading it.
                    return new Common.Result<List<ClaimSubmissionDTO>>
                    {
                        Succeeded = false,
                        Messages = new List<string> { ex.Message },
                    };
                }
            }
        }
    }
}
