/*
 * Sends each starter's status and reject note to the employee self-service web service for the
 * session's company, one call per starter, using the request's authentication token. Failures do
 * not stop the loop: messages from every failed call are gathered, and any gathered message makes
 * the whole response unsuccessful. An exception ends the loop and is reported as a single message.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadStarterStatusToServiceHandler : IRequestHandler<UploadStarterStatusToServiceRequest, UploadStarterStatusToServiceResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;

        public UploadStarterStatusToServiceHandler(IMapper mapper, ISessionSettings sessionSettings)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
        }

        public async Task<UploadStarterStatusToServiceResponse> Handle(UploadStarterStatusToServiceRequest request, CancellationToken cancellationToken)
        {
            var response = new UploadStarterStatusToServiceResponse();
            try
            {
                var ops = new EssStarterOperations(_mapper);

                var starters = request.Starters;
                // A null list returns at once without setting Succeeded, so the flag keeps its
                // default.
                if (starters == null) return response;

                foreach (var starter in starters)
                {
                    var requestDto = new EssStarterStatusRequestDto
                    {
                        CompanyId = _sessionSettings.CompanyId,
                        StarterID = starter.StarterLeaverId,
                        RejectNote = starter.RejectNote,
                        Token = request.AuthenticationToken,
                        Status = starter.Status
                    };

                    var result = ops.UpdateStarter(requestDto);

                    // A failed call that returns no messages is not recorded, so it does not stop
                    // Succeeded becoming true.
                    if (!result.Succeeded && result.Messages?.Any() == true)
                    {
                        response.Messages.AddRange(result.Messages);
                    }
                }

                // For example, three starters with one failing call that reports a message give
                // Succeeded false and that message.
                if (response.Messages.Any())
                {
                    response.Succeeded = false;
                    return response;
                }

                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }
            return response;
        }
    }
}
