/*
 * Synchronises selected payroll people with an external employment web service, then registers
 * them for the requested services. Handle validates the request, loads the matching Person
 * records, maps them to EmploymentDto and fetches the service's current employments. When that
 * fetch succeeds, it inserts employments the service lacks and updates changed ones. When it
 * fails, it updates everything and inserts whatever the service reports as not found. The helpers
 * append to two lists owned by Handle: inserted DTOs, and pairs of service-side and local DTOs.
 * HandleEmploymentServicesAsync reads both lists last, and each step's Result is AND-ed and its
 * messages concatenated into the response.
 */
using AutoMapper;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Application.Utilities;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    /// <summary>
    /// Handler that uploads employee records to a service.
    /// </summary>
    public class UploadEmploymentsToWebServiceHandler : IRequestHandler<UploadEmploymentsToWebServiceRequest, UploadEmploymentsToWebServiceResponse>
    {
        /// <summary>
        /// Collaborators are injected once and shared by every helper; the constructor rejects null
        /// for each, so later calls never check them.
        /// </summary>
        private readonly IPersonRepository _repository;
        private readonly IExportDocumentsEmployeeOperations _operations;
        private readonly IMapper _mapper;
        private readonly ILogger _logger;
        public UploadEmploymentsToWebServiceHandler(IPersonRepository repository, IExportDocumentsEmployeeOperations operations, IMapper mapper, ILogger logger)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _operations = operations ?? throw new ArgumentNullException(nameof(operations));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Handles the UploadEmploymentsToWebServiceRequest to upload employee records to the web service.
        /// Steps:
        /// - Validates the request (null, CompanyId, AuthenticationToken, EmployeeReferences).
        /// - Retrieves employment data from the repository based on the provided employee references.
        /// - Maps payroll employments to EmploymentDto and sets the SuppressEmails property.
        /// - Retrieves existing employments from the web service using GetAllEmploymentsAsync.
        /// - If GetAllEmploymentsAsync succeeds:
        ///     - Inserts employments that do not exist in the service using InsertEmploymentsAsync; conflicting ones are updated.
        ///     - Updates employments that have changed using UpdateEmploymentsAsync; ones not found are inserted.
        /// - If GetAllEmploymentsAsync fails:
        ///     - Calls UpdateEmploymentsAsync with all employee records to attempt update.
        ///     - Employees not found by the service are inserted via InsertEmploymentsAsync.
        /// - Registers employees to services:
        ///     - For inserted employees, calls InsertEmploymentServicesAsync with the provided services list and SuppressEmails flag.
        ///     - For updated employees without a service record, calls InsertEmploymentServicesAsync with the provided services list and SuppressEmails flag.
        ///     - For updated employees with a service record, calls InsertEmploymentServiceAsync for each service missing from that record.
        /// - If GetAllEmploymentsAsync succeeds, inspects each service-retrieved DTO:
        ///     - If a DTO lacks any requested service, the matching local employment is queued for service registration.
        ///     - Missing services are determined by comparing requested services list with the service DTO services list.
        /// - Aggregates results, records failures and messages, and returns the UploadEmploymentsToWebServiceResponse.
        /// </summary>
        public async Task<UploadEmploymentsToWebServiceResponse> Handle(UploadEmploymentsToWebServiceRequest request, CancellationToken cancellationToken)
        {
            // 1. Validate request
            if (request == null)
            {
                // Each validation failure returns at once through BaseResponse.Fail without
                // touching the repository or the web service.
                _logger.LogWarning("UploadEmploymentsToWebServiceHandler: Request must not be null.");
                return BaseResponse.Fail<UploadEmploymentsToWebServiceResponse>("Request must not be null.");
            }
            // Whitespace-only values count as missing, so "  " fails here just like null or "".
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("UploadEmploymentsToWebServiceHandler: CompanyId must not be null or empty.");
                return BaseResponse.Fail<UploadEmploymentsToWebServiceResponse>("CompanyId must not be null or empty.");
            }
            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("UploadEmploymentsToWebServiceHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<UploadEmploymentsToWebServiceResponse>("AuthenticationToken must not be null or empty.");
            }
            // An empty reference list is rejected here, so the later filter always has at least
            // one reference to match.
            if (request.EmployeeReferences == null || !request.EmployeeReferences.Any())
            {
                _logger.LogWarning("UploadEmploymentsToWebServiceHandler: EmployeeReferences must not be null or empty.");
                return BaseResponse.Fail<UploadEmploymentsToWebServiceResponse>("EmployeeReferences must not be null or empty.");
            }

            // The null fallbacks only shape the log text; validation above already guarantees
            // EmployeeReferences is non-empty.
            _logger.LogInformation(
                "Starting Handle for UploadEmploymentsToWebServiceRequest. EmployeeReferences: {EmployeeReferences}, SuppressEmails: {SuppressEmails}, ServicesToRegister: {ServicesToRegister}",
                string.Join(",", request.EmployeeReferences ?? new List<int>()), request.SuppressEmails, request.ServicesToRegister != null ? string.Join(",", request.ServicesToRegister) : "null"
            );

            // The response starts successful and every later step can only clear Succeeded through
            // &= or direct assignment, never set it back to true.
            var response = new UploadEmploymentsToWebServiceResponse {Succeeded = true };

            // Step 2: Get payroll employments from repository
            var repositoryData = _repository
                .GetAll()
                .Where(e =>
                request.EmployeeReferences.Contains(e.Reference)
                ).ToList();
            // References with no matching Person are dropped silently; only the count reveals
            // them, e.g. references 1,2,3 with no person 3 logs 2.
            _logger.LogInformation("Retrieved {Count} payroll employments from repository.", repositoryData.Count);

            // Step 3: Map to DTOs and set SuppressEmails
            var employmentDtos = MapAndSetSuppressEmails(repositoryData, request.SuppressEmails);
            // MapAndSetSuppressEmails returns null only when mapping threw, and that is the sole
            // reason to stop before calling the service.
            if (employmentDtos == null)
            {
                _logger.LogError("Mapping payroll employments to DTOs failed. Aborting Handle.");
                response.Succeeded = false;
                response.Messages.Add("Failed to map payroll employments to DTOs.");
                return response;
            }

            // Filled by the insert helpers with employments the service accepted as new; each
            // later gets the full requested service list.
            var insertedEmployees = new List<EmploymentDto>();
            // The first item of each pair is the service-side record; a null first item means all
            // requested services are registered, a non-null one means only those missing from its
            // Services.
            var updatedEmployees = new List<(EmploymentDto ServiceEmployee, EmploymentDto UpdatedEmployee)>();
            _logger.LogInformation("Calling GetAllEmploymentsAsync for company {CompanyId}.", request.CompanyId);
            // This call sits outside the try below, so an exception thrown by it propagates out of
            // Handle instead of becoming a response message.
            var serviceEmploymentsResult = await _operations.GetAllEmploymentsAsync(request.AuthenticationToken, request.CompanyId);

            try
            {
                // Both helpers work from the same snapshot, so their sets are disjoint: ids absent
                // from the snapshot are inserted and ids present with a different hash are
                // updated.
                if (serviceEmploymentsResult.Succeeded)
                {
                    // Step 4: If GetAllEmploymentsAsync succeeds, handle inserts and updates
                    _logger.LogInformation("GetAllEmploymentsAsync succeeded. Processing insert and update employments.");

                    // Inserts run before updates, and both helpers append to the shared lists, so
                    // the order of entries in them follows this call order.
                    var insertResult = await HandleInsertEmploymentsAsync(
                        employmentDtos,
                        serviceEmploymentsResult.Data,
                        insertedEmployees,
                        updatedEmployees,
                        request.CompanyId,
                        request.AuthenticationToken
                    );

                    var updateResult = await HandleUpdateEmploymentsAsync(
                        employmentDtos,
                        serviceEmploymentsResult.Data,
                        insertedEmployees,
                        updatedEmployees,
                        request.CompanyId,
                        request.AuthenticationToken
                    );

                    // Either helper failing clears Succeeded, but both have already run, and all
                    // their messages are kept.
                    response.Succeeded &= insertResult.Succeeded && updateResult.Succeeded;
                    response.Messages.AddRange(insertResult.Messages);
                    response.Messages.AddRange(updateResult.Messages);

                    _logger.LogInformation(
                        "InsertEmploymentsAsync result: {InsertSucceeded}, UpdateEmploymentsAsync result: {UpdateSucceeded}",
                        insertResult.Succeeded, updateResult.Succeeded);
                }
                else
                {
                    // Step 5: If GetAllEmploymentsAsync fails, update all employees
                    _logger.LogWarning("GetAllEmploymentsAsync failed. Proceeding with update without service employments.");

                    // Without a snapshot, nothing can be classified, so every mapped employment is
                    // sent as an update and the service decides which ones exist.
                    var updateResult = await HandleUpdateWithoutServiceEmploymentsAsync(
                        employmentDtos,
                        updatedEmployees,
                        request.CompanyId,
                        request.AuthenticationToken
                    );

                    response.Succeeded &= updateResult.Succeeded;
                    response.Messages.AddRange(updateResult.Messages);

                    _logger.LogInformation(
                        "UpdateWithoutServiceEmploymentsAsync result: {UpdateSucceeded}",
                        updateResult.Succeeded);
                }

                // Step 6: Register employees into services
                _logger.LogInformation("Registering employment services for inserted and updated employees.");

                // The gap check needs the snapshot, so it is skipped when the fetch failed or
                // returned no employments.
                if (serviceEmploymentsResult.Succeeded && serviceEmploymentsResult?.Data?.Any() == true)
                {
                    // With ServicesToRegister null, no pairs are added here, but
                    // HandleEmploymentServicesAsync is still called below with that null list.
                    if (request?.ServicesToRegister != null)
                    {
                        // Step 7: If GetAllEmploymentsAsync succeeds, ensure service employees have all services registered
                        foreach (var serviceEmployee in serviceEmploymentsResult.Data)
                        {
                            // Set difference against the service record, e.g. requested {A, B} and
                            // service {A} gives {B}; a null Services list means every requested
                            // service is missing.
                            var missingServices = request.ServicesToRegister
                                .Except(serviceEmployee.Services ?? new List<QuaviTia.Payroll.Common.ServiceType>())
                                .ToList();

                            if (missingServices.Any())
                            {
                                // Only employments selected by this request are queued; service
                                // employments with no local counterpart are ignored.
                                var updatedEmployee = employmentDtos.FirstOrDefault(e => e.EmploymentId == serviceEmployee.EmploymentId);
                                // Identity comparison stops a DTO already queued by the update
                                // step from being added twice, since the same mapped instances
                                // flow through every list.
                                if (updatedEmployee != null
                                    && !updatedEmployees.Exists(x =>
                                        ReferenceEquals(x.UpdatedEmployee, updatedEmployee)))
                                {
                                    // The snapshot record is kept as the first item, so only the
                                    // services missing from it, such as B in the example above,
                                    // are registered later.
                                    updatedEmployees.Add((serviceEmployee, updatedEmployee));
                                }
                            }
                        }
                    }
                }

                // Runs in both branches; its per-employee calls happen one after another, so one
                // failure does not stop the rest.
                var insertUpdateServicesResult = await HandleEmploymentServicesAsync(
                    insertedEmployees,
                    updatedEmployees,
                    request.ServicesToRegister,
                    request.SuppressEmails,
                    request.CompanyId,
                    request.AuthenticationToken);

                // Service registration failures are folded in the same way, leaving earlier insert
                // and update messages in place.
                response.Succeeded &= insertUpdateServicesResult.Succeeded;
                response.Messages.AddRange(insertUpdateServicesResult.Messages);

                _logger.LogInformation(
                    "HandleEmploymentServicesAsync result: {ServiceSucceeded}",
                    insertUpdateServicesResult.Succeeded);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error processing employments upload to web service.");
                response.Succeeded = false;
                response.Messages.Add("Failed to upload employee services - " + ex.Message);
            }

            // Logged on every path that reaches this point, including after the catch, with all
            // messages joined by " | ".
            _logger.LogInformation(
                "Handle for UploadEmploymentsToWebServiceRequest completed. Succeeded: {Succeeded}, Messages: {Messages}",
                response.Succeeded, string.Join(" | ", response.Messages ?? new List<string>()));

            return response;
        }

        /// <summary>
        /// Copies one SuppressEmails value onto every mapped DTO, so the same flag travels with
        /// each employment in later insert and update calls. Any mapping exception is logged and
        /// turned into a null return, which Handle treats as a fatal failure.
        /// </summary>
        private IList<EmploymentDto> MapAndSetSuppressEmails(IList<Person> payrollEmployments, bool suppressEmails)
        {
            try
            {
                _logger.LogDebug("Mapping payroll employments to EmploymentDto. SuppressEmails: {SuppressEmails}", suppressEmails);

                // The whole list is mapped in one call, so a single bad Person fails the entire
                // batch.
                var employmentDtos = _mapper.Map<IList<EmploymentDto>>(payrollEmployments);
                foreach (var dto in employmentDtos)
                {
                    dto.SuppressEmails = suppressEmails;
                }

                _logger.LogDebug("Mapping completed. Mapped {Count} employments.", employmentDtos.Count);

                return employmentDtos;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error mapping payroll employments to DTOs.");
                // Null, rather than an empty list, signals failure; an empty input maps to an
                // empty list and continues normally.
                return null;
            }
        }

        /// <summary>
        /// Sends employments missing from the snapshot to InsertEmploymentsAsync. It appends the
        /// accepted ones to insertedEmployees. Employments the service reports as conflicts are
        /// retried as updates and appended to the pair list. The tuple element names differ from
        /// Handle's, but the list type is the same, so added pairs land in Handle's list.
        /// </summary>
        private async Task<Result> HandleInsertEmploymentsAsync(
            IList<EmploymentDto> employmentDtos,
            IReadOnlyCollection<EmploymentDto> serviceEmployments,
            List<EmploymentDto> insertedEmployees,
            List<(EmploymentDto ServiceEmployee, EmploymentDto InsertedEmployee)> updatedEmployees,
            string companyId,
            string token)
        {
            _logger.LogDebug("Handling insert employments. EmploymentDtos count: {Count}", employmentDtos.Count);

            var result = new Result { Succeeded = true };

            // Matched by EmploymentId only, e.g. local ids {1, 2} against snapshot ids {2, 3}
            // selects 1.
            var employmentDtosToCreate = employmentDtos
                .Where(dto => !serviceEmployments.Any(e => e.EmploymentId == dto.EmploymentId))
                .ToList();

            _logger.LogDebug("Employments to create: {Count}", employmentDtosToCreate.Count);

            // An empty selection returns success without calling the service.
            if (!employmentDtosToCreate.Any())
            {
                _logger.LogDebug("No employments to create. Returning success.");
                return result;
            }

            // Failure here is not returned early, so conflicts and successes in Data are still
            // processed before Succeeded is checked below.
            var insertResult = await _operations.InsertEmploymentsAsync(employmentDtosToCreate, token, companyId);
            _logger.LogDebug("InsertEmploymentsAsync completed. Succeeded: {Succeeded}, ConflictEmployments: {Count}", insertResult.Succeeded, insertResult.Data?.ConflictEmployments?.Count ?? 0);

            // Accepted employments go to insertedEmployees whether or not the overall insert
            // reported success.
            if (insertResult?.Data?.SuccessfulEmployments?.Any() == true)
            {
                insertedEmployees.AddRange(insertResult.Data.SuccessfulEmployments);
            }

            // A conflict means the service already holds that employment although the snapshot
            // lacked it, so it is updated instead.
            if (insertResult?.Data?.ConflictEmployments?.Any() == true)
            {
                // A failed conflict update makes this helper fail and carries its messages; a
                // successful update with no successful employments adds nothing.
                var updateResult = await _operations.UpdateEmploymentsAsync(insertResult.Data.ConflictEmployments, token, companyId);
                if (updateResult.Succeeded && updateResult.Data.SuccessfulEmployments.Any())
                {
                    // Each pair gets a fresh EmploymentDto as its service-side item, which is not
                    // null. HandleEmploymentServicesAsync therefore registers only services
                    // missing from that new DTO's Services, which is all of them when that is
                    // null.
                    updatedEmployees.AddRange(
                        updateResult.Data.SuccessfulEmployments.Select(
                            updatedEmployee => (
                                new EmploymentDto(),
                                updatedEmployee)));
                }
                else if (!updateResult.Succeeded)
                {
                    _logger.LogWarning("UpdateEmploymentsAsync for conflict employments failed.");
                    result.Succeeded = false;
                    result.Messages.AddRange(updateResult.Messages);
                }
            }

            // Checked last, so a partial insert still records its successes and resolves its
            // conflicts before failure is reported.
            if (!insertResult.Succeeded)
            {
                _logger.LogWarning("InsertEmploymentsAsync failed.");
                result.Succeeded = false;
                result.Messages.AddRange(insertResult.Messages);
            }
            return result;
        }

        /// <summary>
        /// Updates employments that exist in the snapshot but whose hash differs from the service
        /// copy. Employments the service says it cannot find are inserted instead. Successfully
        /// updated ones are paired with their snapshot record, so only missing services are
        /// registered for them later.
        /// </summary>
        private async Task<Result> HandleUpdateEmploymentsAsync(
           IList<EmploymentDto> employmentDtos,
           IReadOnlyCollection<EmploymentDto> serviceEmployments,
           List<EmploymentDto> insertedEmployees,
           List<(EmploymentDto ServiceEmployee, EmploymentDto UpdatedEmployee)> updatedEmployees,
           string companyId,
           string token)
        {
            _logger.LogDebug("Handling update employments. EmploymentDtos count: {Count}", employmentDtos.Count);

            var result = new Result { Succeeded = true };

            // Both conditions test the same id, so the second alone decides, e.g. id 7 present
            // with equal hashes is skipped, and with different hashes it is updated.
            var employmentDtosToUpdate = employmentDtos
                    .Where(dto => serviceEmployments.Any(e => e.EmploymentId == dto.EmploymentId)
                           && serviceEmployments.Any(se => EmploymentDtoHash.Hash(dto) != EmploymentDtoHash.Hash(se) && dto.EmploymentId == se.EmploymentId))
                    .ToList();

            _logger.LogDebug("Changed employments to update: {Count}", employmentDtosToUpdate.Count);

            // Unchanged employments cause no update call, but they can still be queued for missing
            // services by Handle's gap check.
            if (!employmentDtosToUpdate.Any())
            {
                _logger.LogDebug("No changed employments to update.");
                return result;
            }

            // Unlike the insert helper, a failed update returns its messages without looking at
            // Data.
            var updateResult = await _operations.UpdateEmploymentsAsync(employmentDtosToUpdate, token, companyId);
            if (updateResult.Succeeded)
            {
                _logger.LogDebug("UpdateEmploymentsAsync succeeded. NotFoundEmployments: {Count}", updateResult.Data.NotFoundEmployments.Count);

                // The snapshot said these existed, so a not-found answer means they were removed
                // in between; re-inserting them puts them in insertedEmployees, where they get the
                // full service list.
                if (updateResult.Data.NotFoundEmployments.Any())
                {
                    var notFoundInsertResult = await _operations.InsertEmploymentsAsync(updateResult.Data.NotFoundEmployments, token, companyId);
                    if (notFoundInsertResult.Succeeded && notFoundInsertResult.Data.SuccessfulEmployments.Any())
                    {
                        insertedEmployees.AddRange(notFoundInsertResult.Data.SuccessfulEmployments);
                    }
                    if (!notFoundInsertResult.Succeeded)
                    {
                        _logger.LogWarning("InsertEmploymentsAsync for not found employments failed.");
                        result.Succeeded = false;
                        result.Messages.AddRange(notFoundInsertResult.Messages);
                    }
                }

                // The snapshot record is looked up by EmploymentId to pair with each updated DTO,
                // so the later registration can diff against what the service already had.
                if (updateResult.Data.SuccessfulEmployments.Any())
                {
                    updatedEmployees.AddRange(updateResult.Data.SuccessfulEmployments.Select(
                        updatedEmployee => (
                            serviceEmployments.FirstOrDefault(x => x.EmploymentId == updatedEmployee.EmploymentId),
                            updatedEmployee)));
                }
            }
            else
            {
                _logger.LogWarning("UpdateEmploymentsAsync failed.");
                result.Succeeded = false;
                result.Messages.AddRange(updateResult.Messages);
            }
            return result;
        }

        /// <summary>
        /// Fallback used when no snapshot exists. It sends every employment as an update and
        /// inserts those the service reports as not found. Employments updated successfully are not
        /// added to updatedEmployees here, so in this branch only the re-inserted ones reach
        /// service registration.
        /// </summary>
        private async Task<Result> HandleUpdateWithoutServiceEmploymentsAsync(
            IList<EmploymentDto> employmentDtos,
            List<(EmploymentDto ServiceEmployee, EmploymentDto UpdatedEmployee)> updatedEmployees,
            string companyId,
            string token)
        {
            _logger.LogDebug("Handling update without service employments. EmploymentDtos count: {Count}", employmentDtos.Count);

            var result = new Result { Succeeded = true };

            // The full mapped list is sent, including employments whose data has not changed.
            var updateResult = await _operations.UpdateEmploymentsAsync(employmentDtos, token, companyId);
            // A successful update with nothing reported as not found ends here with success and no
            // queued employees.
            if (updateResult.Succeeded && updateResult.Data.NotFoundEmployments.Any())
            {
                _logger.LogDebug("UpdateEmploymentsAsync succeeded. NotFoundEmployments: {Count}", updateResult.Data.NotFoundEmployments.Count);

                var notFoundInsertResult = await _operations.InsertEmploymentsAsync(updateResult.Data.NotFoundEmployments, token, companyId);
                if (notFoundInsertResult.Succeeded && notFoundInsertResult.Data.SuccessfulEmployments.Any())
                {
                    // Re-inserted employments are paired with a fresh EmploymentDto and go to the
                    // pair list rather than insertedEmployees. They therefore take the
                    // per-missing-service branch later.
                    updatedEmployees.AddRange(notFoundInsertResult.Data.SuccessfulEmployments.Select(
                        updatedEmployee => (
                            new EmploymentDto(),
                            updatedEmployee)));
                }
                if (!notFoundInsertResult.Succeeded)
                {
                    _logger.LogWarning("InsertEmploymentsAsync for not found employments failed.");
                    result.Succeeded = false;
                    result.Messages.AddRange(notFoundInsertResult.Messages);
                }
            }
            else if (!updateResult.Succeeded)
            {
                _logger.LogWarning("UpdateEmploymentsAsync failed.");
                result.Succeeded = false;
                result.Messages.AddRange(updateResult.Messages);
            }
            return result;
        }

        /// <summary>
        /// Registers services in two ways. Inserted employments and pairs with a null service-side
        /// item get the whole list in one InsertEmploymentServicesAsync call. Other pairs get one
        /// InsertEmploymentServiceAsync call per service missing from the service-side Services. A
        /// null servicesToRegister makes Except throw in that per-service branch, and Handle's
        /// catch turns that into a failure message.
        /// </summary>
        private async Task<Result> HandleEmploymentServicesAsync(
            List<EmploymentDto> insertedEmployees,
            List<(EmploymentDto ServiceEmployee, EmploymentDto UpdatedEmployee)> updatedEmployees,
            IReadOnlyCollection<ServiceType> servicesToRegister,
            bool suppressEmails,
            string companyId,
            string token)
        {
            _logger.LogDebug(
                "Handling employment services. InsertedEmployees: {InsertedCount}, UpdatedEmployees: {UpdatedCount}",
                insertedEmployees.Count(),
                updatedEmployees.Count());

            // Starts successful through the Result property initializer; only a failed call below
            // clears it.
            var result = new Result();
            // Every inserted employment is sent the full requested list, since the service had no
            // prior record of its services.
            foreach (var employee in insertedEmployees)
            {
                var registerInsertServicesResult = await _operations.InsertEmploymentServicesAsync(
                    employee,
                    servicesToRegister,
                    token,
                    companyId,
                    suppressEmails);

                if (!registerInsertServicesResult.Succeeded)
                {
                    _logger.LogWarning(
                        "InsertEmploymentServicesAsync failed for inserted employee {EmploymentId}.",
                        employee.EmploymentId);
                    result.Succeeded = false;
                    result.Messages.AddRange(registerInsertServicesResult.Messages);
                }
            }
            // Deconstruction follows the tuple positions, so the first item is the service-side
            // record whatever the element names are.
            foreach (var (serviceEmployee, employee) in updatedEmployees)
            {
                // A null service-side record gives no existing services to diff against, so it is
                // treated like a fresh insert.
                if (serviceEmployee == null)
                {
                    var registerUpdateServicesResult = await _operations.InsertEmploymentServicesAsync(
                            employee,
                            servicesToRegister,
                            token,
                            companyId,
                            suppressEmails);

                    if (!registerUpdateServicesResult.Succeeded)
                    {
                        _logger.LogWarning(
                            "InsertEmploymentServicesAsync failed for updated employee {EmploymentId}.",
                            employee.EmploymentId);
                        result.Succeeded = false;
                        result.Messages.AddRange(registerUpdateServicesResult.Messages);
                    }
                }
                else
                {
                    // A null Services list counts as no existing services, so every requested
                    // service is registered one by one.
                    var existingServices = serviceEmployee.Services ?? new List<ServiceType>();
                    // The difference is computed per employee, e.g. requested {A, B, C} with
                    // existing {B} yields A then C as two separate calls.
                    var missingServices = servicesToRegister
                        .Except(existingServices)
                        .ToList();

                    // An empty difference makes no calls and leaves success unchanged.
                    foreach (var service in missingServices)
                    {
                        var registerMissingServiceResult = await _operations.InsertEmploymentServiceAsync(
                            employee,
                            service,
                            token,
                            companyId,
                            suppressEmails);

                        if (!registerMissingServiceResult.Succeeded)
                        {
                            _logger.LogWarning(
                                "InsertEmploymentServiceAsync failed for employee {EmploymentId}, service {ServiceType}.",
                                employee.EmploymentId,
                                service);
                            result.Succeeded = false;
                            result.Messages.AddRange(registerMissingServiceResult.Messages);
                        }
                    }
                }
            }

            // Failures from all employees are gathered in one result; the first failure does not
            // stop processing of the rest.
            return result;
        }

        /// <summary>
        /// Shared outcome type for the helpers: Handle AND-s each Succeeded into the response and
        /// appends each Messages list to it.
        /// </summary>
        private class Result
        {
            /// <summary>
            /// Defaulting to true lets a helper that makes no service calls report success without
            /// setting anything.
            /// </summary>
            public bool Succeeded { get; set; } = true;
            public List<string> Messages { get; set; } = new List<string>();
        }
    }
}
