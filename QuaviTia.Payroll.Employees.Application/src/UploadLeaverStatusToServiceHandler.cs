/*
 * Sends each leaver status in the request to the leaver web service, one UpdateLeaver call per
 * status. Each call carries the session's company id and the request's authentication token. Calls
 * run in sequence, so an exception stops the loop: statuses before it have been sent and those
 * after it have not, and the message is returned with Succeeded false.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Services.WebServices;
using QuaviTia.Services.WebServices.Interfaces.Dto;

namespace QuaviTia.Payroll.Employees.Application
{
    public class UploadLeaverStatusToServiceHandler : IRequestHandler<UploadLeaverStatusToServiceRequest, UploadLeaverStatusToServiceResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;

        public UploadLeaverStatusToServiceHandler(IMapper mapper, ISessionSettings sessionSettings)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
        }

        public async Task<UploadLeaverStatusToServiceResponse> Handle(UploadLeaverStatusToServiceRequest request, CancellationToken cancellationToken)
        {
            var response = new UploadLeaverStatusToServiceResponse();
            try
            {
                // One operations object, built with the injected mapper, serves every status in
                // the loop.
                var leaversService = new EssLeaverOperations(_mapper);

                foreach (var leaverStatus in request.LeaverStatus)
                {
                    leaversService.UpdateLeaver(new EssLeaverStatusRequest
                    {
                        CompanyId = _sessionSettings.CompanyId,
                        LeaverID = leaverStatus.StarterLeaverId,
                        RejectNote = leaverStatus.RejectNote,
                        Token = request.AuthenticationToken,
                        Status = leaverStatus.Status,
                    });
                }
                // Success is set only after every call has returned without throwing. Return
                // values from UpdateLeaver are not inspected.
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
