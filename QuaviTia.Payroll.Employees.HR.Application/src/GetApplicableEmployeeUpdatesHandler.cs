using KellermanSoftware.CompareNetObjects;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handles one import pass: ERM changes are merged with PDS starters, tax-coded, classified,
    /// reconciled against the import cache, and returned with changed absences.
    /// </summary>
    public class GetApplicableEmployeeUpdatesHandler : IRequestHandler<GetApplicableEmployeeUpdatesRequest, GetApplicableEmployeeUpdatesResponse>
    {
        private readonly ILogger<GetApplicableEmployeeUpdatesHandler> _logger;
        private readonly IErmClientApi _ermClientApi;
        private readonly IPayrollDomainServicesEmployeeUpdateClient _employeeUpdateService;
        private readonly IPersonRepository _personRepository;
        private readonly IEmployeeUpdateClassifier _employeeUpdateClassifier;
        private readonly IServiceIdsRepository _serviceIdsRepository;
        private readonly IPersonMergeService _personMergeService;
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;
        private readonly ITaxYearContextProvider _taxYearContextProvider;
        private readonly ITaxCodeAssignmentService _taxCodeAssignmentService;

        public GetApplicableEmployeeUpdatesHandler(
            ILogger<GetApplicableEmployeeUpdatesHandler> logger,
            IErmClientApi ermClientApi,
            IPayrollDomainServicesEmployeeUpdateClient employeeUpdateService,
            IPersonRepository personRepository,
            IEmployeeUpdateClassifier employeeUpdateClassifier,
            IServiceIdsRepository serviceIdsRepository,
            IPersonMergeService personMergeService,
            IEmployeeUpdateRepository employeeUpdateRepository,
            ITaxYearContextProvider taxYearContextProvider,
            ITaxCodeAssignmentService taxCodeAssignmentService)
        {
            _logger = logger;
            _ermClientApi = ermClientApi;
            _employeeUpdateService = employeeUpdateService;
            _personRepository = personRepository;
            _employeeUpdateClassifier = employeeUpdateClassifier;
            _serviceIdsRepository = serviceIdsRepository;
            _personMergeService = personMergeService;
            _employeeUpdateRepository = employeeUpdateRepository;
            _taxYearContextProvider = taxYearContextProvider;
            _taxCodeAssignmentService = taxCodeAssignmentService;
        }

        /// <summary>
        /// Any exception is caught and returned as a failed response with its message, so callers
        /// never see a throw from this method.
        /// </summary>
        public async Task<GetApplicableEmployeeUpdatesResponse> Handle(GetApplicableEmployeeUpdatesRequest request, CancellationToken cancellationToken)
        {
            try
            {
                // Get current employee info from ERM
                var getErmUpdates = await GetEmployeeUpdatesAsync(request.Watermark, request.Token);

                if (!getErmUpdates.Succeeded)
                {
                    return BaseResponse.Fail<GetApplicableEmployeeUpdatesResponse>(getErmUpdates.Messages);
                }

                var mergedUpdates = new List<EmployeeUpdate>();
                // Find existing updates ready for payroll to import
                if (getErmUpdates.Data != null && getErmUpdates.Data.Any())
                {
                    // PDS starters are only fetched when ERM reported changes; with no ERM changes
                    // the updates list stays empty but absences are still fetched.
                    var getPdsStarters = await _employeeUpdateService.GetStartersAsync(request.Watermark, request.Token);

                    if (!getPdsStarters.Succeeded)
                    {
                        return BaseResponse.Fail<GetApplicableEmployeeUpdatesResponse>(getPdsStarters.Messages);
                    }

                    // Despite the variable name, this holds the ids of incoming ERM people that
                    // the person repository does find, passed on to the classifier.
                    List<Guid> idsOfIncomingErmPeopleNotFoundRecentlyInAccountsPds = _personRepository
                        .GetAllWithUUID(getErmUpdates.Data.Select(e => e.Id).ToList())
                        .Select(e => e.Id)
                        .ToList();

                    var mergedData = MergeErmAndPdsEmployees(getErmUpdates.Data, getPdsStarters.Data);

                    // Apply tax code assignment if we have tax year context
                    var taxYearContext = _taxYearContextProvider.Get();
                    // Without a tax year context, tax codes are left as merged and classification
                    // still runs.
                    if (taxYearContext != null)
                    {
                        _taxCodeAssignmentService.Apply(mergedData, taxYearContext);
                    }

                    var result = _employeeUpdateClassifier.ProcessUpdates(mergedData, idsOfIncomingErmPeopleNotFoundRecentlyInAccountsPds);

                    // Store the current cache so we can merge any updates the user may have made
                    var cachedUpdates = _employeeUpdateRepository.GetAll().ToList();

                    var tempMerged = new List<EmployeeUpdate>();
                    var idsToRemove = new List<Guid>();

                    // A null update list from the classifier is treated as empty, so the cache is
                    // not touched.
                    foreach (var incoming in (result.Updates ?? Enumerable.Empty<EmployeeUpdate>()))
                    {
                        // Linear lookup per update; cost grows with cache size times update count.
                        var cached = cachedUpdates.FirstOrDefault(p => p.Id == incoming.Id);

                        // New update not yet in the cache — keep it as-is
                        if (cached == null)
                        {
                            tempMerged.Add(incoming);
                            continue;
                        }

                        // Compare the cached update with the fresh data
                        var differences = new EmployeeUpdatePersonDifferenceGenerator().GetDifferences(incoming.Id, cached, incoming);

                        // New data is identical to the cache — user's overrides are now fully resolved
                        if (!differences.HasChanges(true))
                        {
                            idsToRemove.Add(cached.Id);
                            continue;
                        }

                        // Field-level merge: preserve user overrides on conflicting fields
                        PersonDifferenceMapper.Map(cached, differences);
                        tempMerged.Add(cached);
                    }

                    if (idsToRemove.Any())
                    {
                        // A failed cache removal is only logged; the removed entries are already
                        // excluded from this response, so the pass still succeeds.
                        try
                        {
                            await _employeeUpdateRepository.RemoveAsync(idsToRemove);
                            _logger.LogInformation($"Removed {idsToRemove.Count} stale employee update(s) from cache.");
                        }
                        catch (Exception ex)
                        {
                            _logger.LogWarning(ex, "Failed to remove stale employee updates from cache.");
                        }
                    }

                    mergedUpdates = tempMerged;
                    // Runs after the cache merge so that cached entries returned to payroll also
                    // get a default address.
                    ProcessAnyRequiredChangesForPayroll(mergedUpdates);
                }

                // Get changed employee absences
                var absenceResult = await _employeeUpdateService.GetEmployeeAbsencesAsync(request.Watermark, request.Token);

                if (!absenceResult.Succeeded)
                {
                    return BaseResponse.Fail<GetApplicableEmployeeUpdatesResponse>(absenceResult.Messages);
                }

                // Absences are only read after all update steps succeed; any earlier failure
                // returns without them.
                var absences = absenceResult.Data.ToList();

                return new GetApplicableEmployeeUpdatesResponse
                {
                    Succeeded = true,
                    Updates = mergedUpdates,
                    Absences = absences
                };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error getting employee updates from service");

                return new GetApplicableEmployeeUpdatesResponse
                {
                    Succeeded = false,
                    Messages = new List<string> { ex.Message }
                };
            }
        }


        /// <summary>
        /// Collects ERM people changed since the watermark, scoped to the tenant from the service
        /// ids repository.
        /// </summary>
        private async Task<IResult<IList<Person>>> GetEmployeeUpdatesAsync(DateTime? since, string authorisationToken)
        {
            Guid tenantId = _serviceIdsRepository.GetTenantId();

            var ermResult = await _ermClientApi.GetChangedEmployeeIdsAsync(since, authorisationToken, tenantId);

            if (!ermResult.Succeeded)
            {
                return Result.Fail<IList<Person>>(ermResult.Messages, null);
            }

            var employeesIdsChangedInErm = ermResult.Data;

            // Fetch existing employee details from ERM based on ids returned.
            var detailedErmEmployeeData = await GetExpandedEmployees(employeesIdsChangedInErm, authorisationToken, tenantId);

            // A failed per-employee fetch throws from GetExpandedEmployees, so reaching here
            // means every changed employee was fetched.
            return new Result<IList<Person>>
            {
                Data = detailedErmEmployeeData.ToList(),
                Succeeded = true
            };
        }

        private async Task<IEnumerable<Person>> GetExpandedEmployees(IEnumerable<Guid> employeeIds, string authenticationToken, Guid tenantId)
        {
            if (employeeIds == null || !employeeIds.Any())
                return Enumerable.Empty<Person>();

            // One concurrent ERM call per id with no limit; 200 changed ids means 200 requests in
            // flight at once.
            var peopleRequestsResults = await Task.WhenAll(employeeIds.Select(async employeeId => await _ermClientApi.GetEmployeeByIdAsync(employeeId, authenticationToken, tenantId)).ToList());

            // Failed lookups are logged and fail the pass, so no changed employee is dropped.
            var failedLookupCount = peopleRequestsResults.Count(e => !e.Succeeded);
            if (failedLookupCount > 0)
            {
                _logger.LogError($"Failed to get {failedLookupCount} changed employee(s) from ERM.");
                throw new InvalidOperationException($"Failed to get {failedLookupCount} changed employee(s) from ERM.");
            }

            return peopleRequestsResults.Where(e => e.Succeeded).Select(e => e.Data);

        }

        /// <summary>
        /// Merge and return the updated data for ERM employees and their clones from older PDS.
        /// </summary>
        private IList<Person> MergeErmAndPdsEmployees(IList<Person> ermEmployeeUpdates, IList<Person> pdsStarters)
        {
            var result = new List<Person>();
            // Duplicate PDS ids keep the first starter only; null entries are skipped.
            var pdsById = (pdsStarters ?? Enumerable.Empty<Person>())
                .Where(p => p != null)
                .GroupBy(p => p.Id)
                .ToDictionary(g => g.Key, g => g.First());

            foreach (var erm in ermEmployeeUpdates ?? Enumerable.Empty<Person>())
            {
                if (erm == null)
                    continue;

                if (!pdsById.TryGetValue(erm.Id, out var pds))
                {
                    // No PDS clone — keep ERM data as-is (e.g. wholly new employee)
                    result.Add(erm.Clone());
                    continue;
                }

                result.Add(_personMergeService.Merge(erm, pds));
            }

            return result;
        }

        private static void ProcessAnyRequiredChangesForPayroll(List<EmployeeUpdate> mergedUpdates)
        {
            foreach (var update in mergedUpdates)
            {
                EnsureAtLeastOneAddressExists(update);
            }
        }

        // payrol, in particular processing starters, was getting errors about a missing address
        // if we trust the payroll fix cannot see why this shouldn't be here
        // however payroll concluded, for this scenario, that a new address is always needed.
        // This is if when obtaining Rtis statutory test this can then fail but if you supress the Rtis statutory test and process
        // the new starter then you end up with a new address that contains no data, this is a possible change in the futuretbut for now checked with ERM that this should be the way forward
        private static void EnsureAtLeastOneAddressExists(EmployeeUpdate update)
        {
            // An empty list is handled like null; existing addresses are never replaced.
            if (update.Addresses == null || !update.Addresses.Any())
            {
                update.Addresses = new List<Address> { AddressFactory.CreateDefaultAddress() };
            }
        }
    }
}
