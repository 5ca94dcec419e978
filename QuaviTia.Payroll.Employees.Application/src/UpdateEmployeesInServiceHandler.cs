/*
 * Pushes the payroll records of employees to the self-service, one UpdateEmployment call per
 * employee. Each Person is mapped to an EssPersonDto by AutoMapper and sent with the company id
 * from the session settings and the request's token. Failures on single employees are gathered
 * into the response while the loop carries on; an exception ends the loop and fails the response
 * with only the exception message.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Updates each employee's employment on the self-service from their payroll record, under the
    /// session's company.
    /// </summary>
    public class UpdateEmployeesInServiceHandler : IRequestHandler<UpdateEmployeesInServiceRequest, UpdateEmployeesInServiceResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly IEssEmploymentOperations _essEmploymentOps;

        public UpdateEmployeesInServiceHandler(IMapper mapper, ISessionSettings sessionSettings, IEssEmploymentOperations essEmploymentOps)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _essEmploymentOps = essEmploymentOps;
        }

        /// <summary>
        /// Employees are sent one by one; a failure on one does not stop the rest, and any failure
        /// fails the response with the service's messages.
        /// </summary>
        public async Task<UpdateEmployeesInServiceResponse> Handle(UpdateEmployeesInServiceRequest request, CancellationToken cancellationToken)
        {
            var response = new UpdateEmployeesInServiceResponse();
            try
            {
                var failed = false;
                // A null list skips the loop, so the response succeeds with no calls made.
                if (request.Employees != null)
                {
                    foreach (var employee in request.Employees)
                    {
                        // The company comes from the session settings on every call, not from the
                        // request; AutoMapper throws if no Person to EssPersonDto map is
                        // configured, which lands in the catch below.
                        var result = _essEmploymentOps.UpdateEmployment(_mapper.Map<Person, EssPersonDto>(employee),
                            _sessionSettings.CompanyId, request.AuthenticationToken);

                        if (!result.Succeeded)
                        {
                            failed = true;
                            // A failed result with null messages adds nothing, so the response can
                            // fail with an empty message list.
                            response.Messages.AddRange(result.Messages ?? Enumerable.Empty<string>());
                        }
                    }
                }

                // True only when every call succeeded; an empty list counts as success.
                response.Succeeded = !failed;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Only the outer exception message is kept, and calls already made for earlier
                // employees are not undone.
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
