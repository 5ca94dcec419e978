/*
 * Imports one accepted employee update in three steps that stop at the first failure. First the
 * mapped update is written to payroll. Next the payroll record is read back and pushed to the HR
 * service with the caller's token. Last the update is removed from the import cache. Because
 * removal comes last, any failure or exception leaves the cached update in place. Every failure
 * comes back as a failed response rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Writes an accepted employee update (names, marital status, addresses, contacts, bank
    /// accounts) to the payroll record, pushes what payroll then holds back to the HR service so
    /// both agree, and removes the update from the import cache.
    /// </summary>
    public class ImportEmployeeUpdateToPayrollHandler : IRequestHandler<ImportEmployeeUpdateToPayrollRequest, ImportEmployeeUpdateToPayrollResponse>
    {
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly IPayrollEmployeeUpdateRepository _payrollEmployeeUpdateRepository;
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;
        private readonly IErmEmployeeSynchroniser _ermEmployeeSynchroniser;
        private readonly ILogger<ImportEmployeeUpdateToPayrollHandler> _logger;
        private readonly IMapper _mapper;

        public ImportEmployeeUpdateToPayrollHandler(GetPersonListQuery getPersonListQuery,
            IPayrollEmployeeUpdateRepository payrollEmployeeUpdateRepository,
            IEmployeeUpdateRepository employeeUpdateRepository,
            IErmEmployeeSynchroniser ermEmployeeSynchroniser,
            ILogger<ImportEmployeeUpdateToPayrollHandler> logger,
            IMapper mapper)
        {
            _getPersonListQuery = getPersonListQuery;
            _payrollEmployeeUpdateRepository = payrollEmployeeUpdateRepository;
            _employeeUpdateRepository = employeeUpdateRepository;
            _ermEmployeeSynchroniser = ermEmployeeSynchroniser;
            // The logger is the only dependency checked for null here.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger), GetType().Name + ": Logger cannot be null.");
            _mapper = mapper;
        }

        public async Task<ImportEmployeeUpdateToPayrollResponse> Handle(ImportEmployeeUpdateToPayrollRequest request, CancellationToken cancellationToken)
        {
            Person update = request.Person;
            // The null-conditional Id lets this line and the catch block log even when the request
            // carries no person.
            _logger.LogInformation("Starting ImportEmployeeUpdateToPayrollHandler for Employee Id: {Id}", update?.Id);
            try
            {
                int written = await _payrollEmployeeUpdateRepository.UpdateAsync(_mapper.Map<UpdateablePerson>(update));
                // Only a negative count counts as not found, so a count of zero still continues to
                // the read-back.
                if (written < 0)
                {
                    _logger.LogWarning("Payroll employee not found for EmployeeId: {Id}", update.Id);
                    return BaseResponse.Fail<ImportEmployeeUpdateToPayrollResponse>("Payroll employee not found.");
                }

                // The record is read back so that the HR push and the response carry what payroll
                // now holds, not the request's copy.
                Person payrollEmployee = _getPersonListQuery.WithUuids(new List<Guid> { update.Id }).Execute().FirstOrDefault(p => p.Id == update.Id);
                if (payrollEmployee == null)
                {
                    return BaseResponse.Fail<ImportEmployeeUpdateToPayrollResponse>("Payroll employee not found.");
                }

                // The request's EmployeeUpdateId is carried onto the read-back record before it is
                // pushed.
                payrollEmployee.EmployeeUpdateId = update.EmployeeUpdateId;

                IResult ermSyncResult = await _ermEmployeeSynchroniser.CompareAndPushToErmAsync(payrollEmployee, request.AuthenticationToken);
                if (!ermSyncResult.Succeeded)
                {
                    _logger.LogWarning("ERM update failed for Employee Id: {Id}. Messages: {Messages}", update.Id, string.Join("; ", ermSyncResult.Messages));
                    // Returning here skips the cache removal, so the update can be imported again.
                    return BaseResponse.Fail<ImportEmployeeUpdateToPayrollResponse>(ermSyncResult.Messages);
                }

                // The cache entry is removed by the person's Id only after payroll and the HR
                // service have both been updated.
                await _employeeUpdateRepository.RemoveAsync(update.Id);
                _logger.LogInformation("ImportEmployeeUpdateToPayrollHandler completed for Employee Id: {Id}", update.Id);
                return new ImportEmployeeUpdateToPayrollResponse { Succeeded = true, UpdatedPerson = payrollEmployee };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Importing the update of employee {Id} failed", update?.Id);
                return BaseResponse.Fail<ImportEmployeeUpdateToPayrollResponse>(ex.Message);
            }
        }
    }
}
