/*
 * Uploads payroll employees, chosen by employee reference, to the ERM web service. Handle
 * validates the request, loads the matching people and the tenant ID, then pages through the
 * employee IDs ERM already holds. It splits the people into those to create and those to update.
 * New people are inserted through the ERM client API and existing ones go to the employee
 * synchroniser. Every failure or exception is folded into a single response rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Erm;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// The handler is used for the request/response pair, so Handle is the only public entry point.
    /// </summary>
    public class UploadEmployeesToWebServiceHandler : IRequestHandler<UploadEmployeesToWebServiceRequest, UploadEmployeesToWebServiceResponse>
    {
        private readonly IPersonRepository _personRepository;
        private readonly IServiceIdsRepository _serviceIdsRepository;
        private readonly IErmClientApi _ermClientApi;
        private readonly ILogger _logger;
        private readonly IErmEmployeeSynchroniser _ermEmployeeSynchroniser;

        /// <summary>
        /// All five dependencies are required, and a null argument throws ArgumentNullException at
        /// construction rather than failing later inside Handle.
        /// </summary>
        public UploadEmployeesToWebServiceHandler(
            IPersonRepository personRepository,
            IServiceIdsRepository serviceIdsRepository,
            IErmClientApi ermClientApi,
            ILogger logger,
            IErmEmployeeSynchroniser ermEmployeeSynchroniser)
        {
            _personRepository = personRepository ?? throw new ArgumentNullException(nameof(personRepository));
            _serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
            _ermClientApi = ermClientApi ?? throw new ArgumentNullException(nameof(ermClientApi));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _ermEmployeeSynchroniser = ermEmployeeSynchroniser ?? throw new ArgumentNullException(nameof(ermEmployeeSynchroniser));
        }

        /// <summary>
        /// Succeeded starts true and can only be cleared along the way. An exception anywhere after
        /// validation is caught, logged and turned into a failure message, so callers always get a
        /// response back.
        /// </summary>
        public async Task<UploadEmployeesToWebServiceResponse> Handle(UploadEmployeesToWebServiceRequest request, CancellationToken cancellationToken)
        {
            var response = new UploadEmployeesToWebServiceResponse { Succeeded = true };
            // ValidateRequest has already written the failure into the response, so it is returned
            // as is, without the completion log at the end.
            if (!ValidateRequest(request, response))
            {
                return response;
            }

            try
            {
                _logger.LogInformation("Starting Handle for UploadEmploymentsToWebServiceRequest. EmployeeReferences: {EmployeeReferences}", string.Join(",", request.EmployeeReferences));
                // Only people whose employee reference is in the request are loaded; their Id
                // values are what get matched against ERM's IDs below.
                var employees = (await _personRepository.GetAllWithEmployeeReferenceAsync(request.EmployeeReferences)).ToList();
                _logger.LogInformation("Successfully retrieved UUIDs for payroll employees from repository.");

                _logger.LogInformation("Getting TenantID from Payroll Database");
                var tenantId = _serviceIdsRepository.GetTenantId();
                // An empty GUID is treated as "no tenant configured" and stops processing before
                // any ERM call is made.
                if (tenantId == Guid.Empty)
                {
                    response.Succeeded = false;
                    response.Messages.Add("Failed to get TenantId or AccountId from Payroll database.");
                    return response;
                }
                _logger.LogInformation("Successfully retrieved Tenant ID from repository.");

                // Get the employee UUIDs from the ERM service. This is to check if the employees are already in the ERM service.

                int? pageNumber = 1;
                // totalPages stays null until the first page answers. A null bound makes the
                // lifted comparison pageNumber <= totalPages false, so when ERM reports no page
                // count exactly one page is read.
                int? totalPages = null;
                var employeesToCreate = new List<Person>();
                var employeesToUpdate = new List<Person>();
                do
                {
                    _logger.LogInformation("Getting employee IDs from web service");
                    // The token and page size come straight from the request; the tenant ID scopes
                    // which employees ERM returns.
                    var getEmployeeIdResult = await _ermClientApi.GetEmployeeIdsAsync(request.AuthenticationToken, tenantId, pageNumber, request.ItemsPerPage);
                    // A failed page aborts the whole upload, so nothing is created or updated from
                    // a partial view of ERM's employees.
                    if (!getEmployeeIdResult.Succeeded)
                    {
                        response.Succeeded = false;
                        response.Messages.AddRange(getEmployeeIdResult.Messages);
                        return response;
                    }

                    totalPages = getEmployeeIdResult.Data?.TotalPages;
                    _logger.LogInformation("Successfully retrieved employees from service.  Total pages: {totalPages} Current page: {pageNumber} Items per page: {itemsPerPage}", totalPages, pageNumber, request.ItemsPerPage);

                    // The page's IDs go into a hash set so each local person is checked in
                    // constant time instead of by scanning the list.
                    var ermEmployeesHashSet = new HashSet<Guid>(getEmployeeIdResult.Data.EmployeeIds);

                    // If employee records already exist in the ERM service, they need to be updated instead of created.
                    employeesToUpdate.AddRange(employees.Where(p => ermEmployeesHashSet.Contains(p.Id)));
                    // The page count is re-read on every response. With totalPages 3, pages 1, 2
                    // and 3 are fetched, and the loop ends once pageNumber reaches 4.
                    ++pageNumber;
                } while (pageNumber <= totalPages);

                // The update IDs gathered from all pages are collected into a set, so a person
                // goes to the create list only if no page contained their Id.
                var updateIds = new HashSet<Guid>(employeesToUpdate.Select(e => e.Id));
                employeesToCreate.AddRange(employees.Where(e => !updateIds.Contains(e.Id)));

                // Call ERM API
                if (employeesToCreate.Any())
                {
                    var creationResult = await HandleCreateEmployeesAsync(employeesToCreate, tenantId, request.AuthenticationToken);
                    // The &= keeps any earlier failure, and messages are appended even on success.
                    response.Succeeded &= creationResult.Succeeded;
                    response.Messages.AddRange(creationResult.Messages);

                    // Invitations are attempted only after a successful creation; their result
                    // does not change the response.
                    if (response.Succeeded)
                    {
                        await HandleCreatedEmployeeInvitations(employeesToCreate, tenantId, request.AuthenticationToken);
                    }
                }

                if (employeesToUpdate.Any())
                {
                    // Updates run regardless of whether creation failed, and their outcome is
                    // combined with the same &= rule.
                    var updateResult = await HandleUpdateEmployeesAsync(employeesToUpdate, request.AuthenticationToken);
                    response.Succeeded &= updateResult.Succeeded;
                    response.Messages.AddRange(updateResult.Messages);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error processing employments upload to web service.");
                response.Succeeded = false;
                // The inner exception's message is preferred when there is one, since it is
                // usually the more specific cause.
                response.Messages.Add("Failed to upload employee services - " + (ex.InnerException?.Message ?? ex.Message));
            }

            // The null fallback keeps string.Join from throwing if Messages is null.
            _logger.LogInformation("Handle for UploadEmploymentsToWebServiceRequest completed. Succeeded: {Succeeded}, Messages: {Messages}", response.Succeeded, string.Join(" | ", response.Messages ?? new List<string>()));
            return response;
        }

        /// <summary>
        /// An empty list returns a success with an empty result and makes no API call; otherwise
        /// all people are sent in one InsertEmployeesAsync call.
        /// </summary>
        private async Task<IResult<ErmEmployeeResultsDto>> HandleCreateEmployeesAsync(IList<Person> employees, Guid tenantId, string token)
        {
            if (!employees.Any())
            {
                _logger.LogInformation("No employees to create. Returning success.");
                return new Result<ErmEmployeeResultsDto> { Succeeded = true, Data = new ErmEmployeeResultsDto() };
            }

            _logger.LogInformation("Employees to create: {Count}", employees.Count);
            return await _ermClientApi.InsertEmployeesAsync(employees, token, tenantId);
        }

        /// <summary>
        /// No awaiting happens here; the result is wrapped in an already completed task.
        /// </summary>
        private Task<Result> HandleCreatedEmployeeInvitations(IList<Person> employees, Guid tenantId, string token)
        {
            // The AccountId is taken from the first service-ids record. A null collection, no
            // records or a null record all end up as Guid.Empty.
            var authorisation = _serviceIdsRepository.GetAll()?.FirstOrDefault()?.AccountId ?? Guid.Empty;
            if (authorisation == Guid.Empty)
            {
                _logger.LogWarning("Failed to get AccountId from Payroll database.");
                return Task.FromResult(new Result
                {
                    Succeeded = false,
                    Messages = new List<string> { "Failed to get AccountId from Payroll database." }
                });
            }

            return Task.FromResult(new Result
                {
                    Succeeded = true,
                });
        }

        /// <summary>
        /// Non-empty lists are handed to the synchroniser, which does the comparison with ERM and
        /// the push using the caller's token.
        /// </summary>
        private async Task<IResult> HandleUpdateEmployeesAsync(IList<Person> employees, string authorisationToken)
        {
            if (!employees.Any())
            {
                _logger.LogInformation("No employees to create. Returning success.");
                return new Result<ErmEmployeeResultsDto> { Succeeded = true, Data = new ErmEmployeeResultsDto() };
            }

            return await this._ermEmployeeSynchroniser.CompareAndPushToErmAsync(employees, authorisationToken);
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, which is logged as a warning and
        /// recorded on the response through Fail. A true result means the request is non-null, has
        /// a non-blank token and has at least one employee reference.
        /// </summary>
        private bool ValidateRequest(UploadEmployeesToWebServiceRequest request, UploadEmployeesToWebServiceResponse response)
        {
            if (request == null)
            {
                _logger.LogWarning("UploadEmployeesToWebServiceHandler: Request must not be null.");
                response.Fail("Request must not be null.");
                return false;
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("UploadEmployeesToWebServiceHandler: AuthenticationToken must not be null or empty.");
                response.Fail("AuthenticationToken must not be null or empty.");
                return false;
            }

            if (request.EmployeeReferences == null || !request.EmployeeReferences.Any())
            {
                _logger.LogWarning("UploadEmployeesToWebServiceHandler: EmployeeReferences must not be null or empty.");
                response.Fail("EmployeeReferences must not be null or empty.");
                return false;
            }

            return true;
        }
    }
}
