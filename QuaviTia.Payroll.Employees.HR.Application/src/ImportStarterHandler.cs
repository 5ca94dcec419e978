/*
 * Imports one cached starter into payroll. It finds the person by id or adds them, pushes the
 * stored record to ERM, then deletes the cached update. The steps run in that order and stop at
 * the first failure, so a failed add or sync leaves the cache entry in place. Each failure path
 * logs a warning and returns a failed response with messages. An exception is logged and turned
 * into a failed response instead of being thrown.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Shared.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ImportStarterHandler : IRequestHandler<ImportStarterRequest, ImportStarterResponse>
    {
        private readonly ILogger<ImportStarterHandler> _logger;
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;
        private readonly IPersonRepository _personRepository;
        private readonly AddPersonCommand _addPersonCommand;
        private readonly IErmEmployeeSynchroniser _ermEmployeeSynchroniser;

        public ImportStarterHandler(
            IPersonRepository personRepository,
            AddPersonCommand addPersonCommand,
            ILogger<ImportStarterHandler> logger,
            IEmployeeUpdateRepository employeeUpdateRepository,
            IErmEmployeeSynchroniser ermEmployeeSynchroniser)
        {
            _personRepository = personRepository;
            _addPersonCommand = addPersonCommand;
            // Only the logger is null-checked; the other dependencies are stored as given.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger), "ImportStarterHandler: Logger cannot be null.");
            _employeeUpdateRepository = employeeUpdateRepository;
            _ermEmployeeSynchroniser = ermEmployeeSynchroniser;
        }

       
        public async Task<ImportStarterResponse> Handle(ImportStarterRequest request, CancellationToken cancellationToken)
        {
            try
            {
                var cacheEmployee = request.CacheEmployee;
                _logger.LogInformation("Starting ImportStarterHandler for Employee Id: {Id}", cacheEmployee?.Id);

                // The log line above uses ?. for the id, so a null update is logged before it is
                // rejected here.
                if (cacheEmployee == null)
                    return HandleCacheEmployeeNull();

                // Find or add payroll employee
                var findOrAdd = await FindOrAddPayrollEmployeeAsync(cacheEmployee);
                if (!findOrAdd.Succeeded)
                    return HandlePayrollEmployeeNotFound(cacheEmployee, findOrAdd);

                var payrollEmployee = findOrAdd.Data;

                // Synchronise with ERM system
                var ermSyncResult = await _ermEmployeeSynchroniser.CompareAndPushToErmAsync(payrollEmployee, request.AuthenticationToken);
                // ERM receives the person read back from the repository, not the cached update.
                if (!ermSyncResult.Succeeded)
                    return HandleSyncErmFail(ermSyncResult);

                // Remove from cache and complete
                await RemoveFromCacheAsync(new List<EmployeeUpdate> { cacheEmployee });
                // The cache entry is removed only after both the add and the sync succeed. If
                // removal throws, the catch reports failure even though payroll and ERM were
                // already updated.
                _logger.LogInformation("ImportStarterHandler completed for Employee Id: {Id}", cacheEmployee.Id);

                return CreateSuccessResponse();
            }
            catch (System.Exception ex)
            {
                _logger.LogError(ex, "Exception in ImportStarterHandler: {Message}", ex.Message);
                return BaseResponse.Fail<ImportStarterResponse>($"Exception occurred during import: {ex.Message}");
            }
        }



        /// <summary>
        /// Looks up the person by the cached update's Id; if absent, it adds the person and reads
        /// them back, so the returned Person always comes from the repository. An exception from
        /// the add becomes a failed result carrying its message. Lookup exceptions are not caught
        /// here and reach the catch in Handle.
        /// </summary>
        private async Task<IResult<Person>> FindOrAddPayrollEmployeeAsync(Person cacheEmployee)
        {

            var payrollEmployee = _personRepository.GetAllWithUUID(new List<Guid> { cacheEmployee.Id }).FirstOrDefault();

            if (payrollEmployee == null)
            {
                try
                {
                    await _addPersonCommand.ExecuteAsync(cacheEmployee);
                }
                catch (System.Exception ex)
                {
                    return Result.Fail<Person>(ex.Message);
                }

                payrollEmployee = _personRepository.GetAllWithUUID(new List<Guid> { cacheEmployee.Id }).FirstOrDefault();

                if (payrollEmployee == null)
                {
                    return Result.Fail<Person>("Payroll employee could not be retrieved after add.");
                }
 
            }

            return Result.Success(payrollEmployee);
        }

        private async Task RemoveFromCacheAsync(List<EmployeeUpdate> payrollEmployees)
        {
            // A null or empty list returns without calling the repository.
            if (payrollEmployees == null || payrollEmployees.Count == 0)
                return;

            await _employeeUpdateRepository.RemoveAsync(payrollEmployees);
        }

        private ImportStarterResponse HandleSyncErmFail(IResult ermSyncResult)
        {
            _logger.LogWarning("Failed to synchronise with ERM");
            // The ERM result's messages are passed through unchanged.
            return BaseResponse.Fail<ImportStarterResponse>(ermSyncResult.Messages);
        }

        private ImportStarterResponse HandleCacheEmployeeNull()
        {
            _logger.LogWarning("Cache employee is null in ImportStarterHandler.");
            return BaseResponse.Fail<ImportStarterResponse>("Cache employee is null.");
        }

        private ImportStarterResponse HandlePayrollEmployeeNotFound(Person cacheEmployee, IResult<Person> findOrAddResult)
        {
            _logger.LogWarning("Payroll employee not added or found for EmployeeId: {Id}", cacheEmployee.Id);
            // Passes on the find-or-add messages, such as the text of an add exception.
            return BaseResponse.Fail<ImportStarterResponse>(findOrAddResult.Messages);
        }

        private ImportStarterResponse CreateSuccessResponse()
        {
            return new ImportStarterResponse
            {
                Succeeded = true
            };
        }
    }
    

}
