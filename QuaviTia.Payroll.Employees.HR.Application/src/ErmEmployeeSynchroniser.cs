/*
 * Checks payroll persons against the records held by the ERM service and sends an update only when
 * the two differ. All three public overloads end in CompareAndPushToErmAsyncInternal, which
 * resolves the tenant ID, builds the PersonDifferences and calls UpdateEmployeeAsync. The
 * single-person and list overloads first load the stored ERM record by Id. The list overload
 * fetches every record concurrently and then runs all comparisons concurrently. Each fetch and
 * each update needs a tenant ID from the service IDs repository, so a missing or empty tenant ID
 * stops that call before it reaches the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Compares an Employee to that stored in the ERM database and sends any updates.
    /// </summary>
    public class ErmEmployeeSynchroniser : IErmEmployeeSynchroniser
    {
        private readonly IErmClientApi _ermClientApi;
        private readonly ILogger<ErmEmployeeSynchroniser> _logger;
        private readonly IServiceIdsRepository _serviceIdsRepository;
        /// <summary>
        /// Produces the differences between the stored person and the payroll person;
        /// HasChanges(true) on its result decides whether an update is sent.
        /// </summary>
        private readonly IDifferenceGenerator<Person, PersonDifferences> _differenceGenerator;

        public ErmEmployeeSynchroniser(
            IErmClientApi ermClientApi,
            IServiceIdsRepository serviceIdsRepository,
            ILogger<ErmEmployeeSynchroniser> logger,
            IDifferenceGenerator<Person, PersonDifferences> differenceGenerator)
        {
            _ermClientApi = ermClientApi;
            _serviceIdsRepository = serviceIdsRepository;
            _logger = logger;
            _differenceGenerator = differenceGenerator;
        }

        /// <inheritdoc />
        public async Task<IResult> CompareAndPushToErmAsync(Person payrollPerson, string authorisationToken)
        {
            // A null person means there is nothing to synchronise, so it is reported as success
            // rather than failure.
            if (payrollPerson == null)
            {
                return Result.Success();
            }

            var erm = await GetServiceEmployeeAsync(payrollPerson.Id, authorisationToken);
            // A service error and a missing ERM record both end here, so no comparison or update
            // runs for that person.
            if (!erm.Succeeded)
            {
                return erm;
            }

            var ermPerson = erm.Data;

            // The ERM record is passed as the old employee and the payroll person as the new one,
            // so the differences run from the stored state to the payroll state.
            return await CompareAndPushToErmAsyncInternal(ermPerson, payrollPerson, authorisationToken);
        }

        /// <inheritdoc />
        /// <remarks>Each update is executed in parallel.</remarks>
        public async Task<IResult> CompareAndPushToErmAsync(IList<Person> payrollPersons, string authorisationToken)
        {
            try
            {
                // get all of the IDs at once
                var ermPersonsResult = await GetServiceEmployeesAsync(payrollPersons.Select(e => e.Id), authorisationToken);
                // This fails only when no IDs were given; individual lookups that fail are left
                // out of Data and do not fail the batch.
                if (!ermPersonsResult.Succeeded)
                {
                    return ermPersonsResult;
                }

                // This is an inner join on Id, so a payroll person whose lookup failed has no
                // match and is skipped. Example: three payroll persons with one missing ERM record
                // give two comparison tasks.
                var updates = payrollPersons.Join(ermPersonsResult.Data, payrollPerson => payrollPerson.Id, ermPerson => ermPerson.Id,
                    (payrollPerson, ermPerson)
                        => new
                        {
                            PayrollPerson = payrollPerson,
                            ErmPerson = ermPerson,
                        })
                    .Select(async ees => await CompareAndPushToErmAsyncInternal(ees.ErmPerson, ees.PayrollPerson, authorisationToken)).ToList();

                // ToList has already started every comparison, so the updates run concurrently;
                // WhenAll waits for all of them and returns their results in join order.
                var results = await Task.WhenAll(updates);

                return new Result(results);
            }
            catch (Exception e)
            {
                // Any exception, including one from a null payrollPersons list or from a faulted
                // comparison task, is logged and turned into a failed result instead of
                // propagating.
                _logger.LogError(e, "Error: FilterEmployeesWithChanges failed");
                return Result.Fail<IEnumerable<Person>>(e);
            }
        }

        /// <inheritdoc />
        public async Task<IResult> CompareAndPushToErmAsync(Person oldEmployee, Person newEmployee, string authorisationToken)
        {
            // The caller supplies both versions, so no ERM lookup is made and oldEmployee takes
            // the place of the stored record.
            return await CompareAndPushToErmAsyncInternal(oldEmployee, newEmployee, authorisationToken);
        }

        private async Task<IResult> CompareAndPushToErmAsyncInternal(Person oldEmployee, Person newEmployee, string authorisationToken)
        {
            // If either side is null, nothing is sent and the result is success, in line with the
            // null handling of the single-person overload.
            if (oldEmployee == null || newEmployee == null)
            {
                return Result.Success();
            }

            // The tenant ID is resolved on every call, so each concurrent comparison in the list
            // overload reads it again.
            var tenantIdResult = GetTenantId();
            if (!tenantIdResult.Succeeded)
            {
                return tenantIdResult;
            }

            var tenantId = tenantIdResult.Data;

            // The differences are keyed by the new employee's Id, which is the same Id the
            // fetching overloads use to find the stored record.
            var differences = _differenceGenerator.GetDifferences(
                newEmployee.Id,
                oldEmployee,
                newEmployee);

            // An unchanged person costs no update request.
            if (differences.HasChanges(true))
            {
                var updateResult = await _ermClientApi.UpdateEmployeeAsync(differences, authorisationToken, tenantId);
                if (!updateResult.Succeeded)
                {
                    // Failures are logged against oldEmployee.Id, which differs from
                    // newEmployee.Id only when the caller passes two different persons.
                    return HandleErmUpdateFailed(oldEmployee.Id, updateResult);
                }
            }

            return Result.Success();
        }

        private async Task<IResult<IList<Person>>> GetServiceEmployeesAsync(IEnumerable<Guid> employeeIds, string authorisationToken)
        {
            // Empty input is a failure, and the list overload returns that failure directly.
            if (employeeIds == null || !employeeIds.Any())
            {
                return Result.Fail<IList<Person>>("No employee IDs provided.");
            }

            // One lookup is made per ID. All lookups start together, and each resolves its own
            // tenant ID.
            var tasks = employeeIds.Select(async employeeId =>
                await GetServiceEmployeeAsync(employeeId, authorisationToken));

            var results = await Task.WhenAll(tasks);

            // This always reports success. Failed lookups are dropped, so Data can be shorter than
            // the ID list, or empty if every lookup failed.
            return new Result<IList<Person>>
            {
                Succeeded = true,
                Data = results.Where(e => e.Succeeded).Select(e => e.Data).ToList()
            };
        }

        private async Task<IResult<Person>> GetServiceEmployeeAsync(Guid employeeId, string authenticationToken)
        {
            var tenantIdResult = GetTenantId();
            if (!tenantIdResult.Succeeded)
            {
                return Result.Fail<Person>(tenantIdResult.Messages);
            }

            var tenantId = tenantIdResult.Data;

            var response = await _ermClientApi.GetEmployeeByIdAsync(employeeId, authenticationToken, tenantId);

            // A service error and a missing record are logged differently, but both return a
            // failure that callers treat the same way.
            if (!response.Succeeded)
            {
                _logger.LogWarning("Failed to retrieve employee IDs from service. Messages: {Messages}",
                    string.Join("; ", response.Messages));
                return Result.Fail<Person>(response.Messages);
            }

            if (response.Data is null)
            {
                _logger.LogWarning("Service employee not found for EmployeeId: {EmployeeId}", employeeId);
                return Result.Fail<Person>("Service employee not found.");
            }

            return new Result<Person>
            {
                Data = response.Data,
                Succeeded = true
            };
        }

        private IResult<Guid> GetTenantId()
        {
            // The null-conditional call gives null when there is no repository, so a missing
            // repository, a null ID and Guid.Empty all fail the same way.
            var tenantId = _serviceIdsRepository?.GetTenantId();

            if (tenantId == null || tenantId == Guid.Empty)
            {
                return Result.Fail<Guid>("Tenant ID could not be retrieved from the service IDs repository.");
            }

            return Result.Success(tenantId.Value);
        }

        /// <summary>
        /// Logs the employee Id with the joined messages, then returns those same messages in a
        /// failed result.
        /// </summary>
        private IResult HandleErmUpdateFailed(Guid employeeId, IResult updateResult)
        {
            _logger.LogWarning("Erm update failed for Employee Id: {Id}. Messages: {Messages}",
                employeeId, string.Join("; ",
                    updateResult.Messages));

            return Result.Fail(updateResult.Messages);
        }
    }
}
